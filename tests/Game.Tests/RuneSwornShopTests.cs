using Xunit;

/// <summary>
/// Runes, sworn brothers, exclusive weapons, the special shops, selling many items and fragment
/// synthesis, as a user reaches them from the city through the host and the server stand-in.
/// </summary>
public class RuneSwornShopTests
{
	[Fact]
	public void ARuneIsBoundToAHeroAndThreeRunesFuseIntoOneOfTheNextGrade()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/fuwen/target
			wait 2
			click content/LeftContent/heroButton
			wait 1
			click myHeroList/Grid/cell0
			wait 1
			click heroRuneGroup/positiongcell1
			click RightContent/List/Grid/cell0
			wait 2
			show
			click heroRuneGroup/positiongcell1
			wait 2
			show
			click heroRuneGroup/positiongcell2
			click RightContent/List/Grid/cell0
			wait 1
			show
			click content/LeftContent/smeltBn
			wait 1
			click levelList/Grid/cell0
			wait 1
			click runeList/Grid/cell0
			click runeList/Grid/cell0
			click runeList/Grid/cell0
			wait 1
			click RightContent/smeltBn
			wait 2
			click runeDetailBox/runeDetail
			click levelList/Grid/cell1
			wait 1
			show
			quit
			");

		// The store's two runes are listed; the grade 1 Rune of Vigour (two held) goes to Cao
		// Cao's second slot, which names its attribute; a second click on the slot takes it off,
		// and the third slot, locked below level 50, refuses it.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/RuneUI/content/RightContent/List/Grid/cell0", 0);
		TestGame.After(output, "heroRuneGroup/positiongcell1/backBg/name: property0 +60", at);
		TestGame.After(output, "RightContent/List/Grid/cell0/Icon/Number: 1", at);
		TestGame.After(output, "RightContent/List/Grid/cell1/Icon/Number: 3", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/RuneUI/content/LeftContent/heroRuneGroup/positiongcell1", at);
		TestGame.After(output, "heroRuneGroup/positiongcell1/backBg/name: runeSelectTips", at);
		TestGame.After(output, "RightContent/List/Grid/cell0/Icon/Number: 2", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/RuneUI/content/LeftContent/heroRuneGroup/positiongcell2", at);
		TestGame.After(output, "descTxt: runeTip4", at);
		// Three Runes of Might fuse for 1000 gold into a grade 2 Greater Rune of Might.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/RuneSmelt/content/RightContent/smeltBn", at);
		TestGame.After(output, "MoneyTxt: 14000", at);
		TestGame.After(output, "runeList/Grid/cell0/title: property1 +15\\nX1", at);
	}

	[Fact]
	public void ARefreshSwearsNewBrothersWhoseAttributesReadTheirValues()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/swornBuild/target
			wait 2
			click GameObject/chooseBN
			wait 1
			click myHeroList/Grid/cell0
			wait 1
			show
			click refreshSpt/freerefreshBN
			wait 2
			show
			click refreshSpt/refreshBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			quit
			");

		// Cao Cao's brothers from the user load, none owned: their attributes at their first star.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/EnchantHeroPopup/myHeroList/Grid/cell0", 0);
		TestGame.After(output, "List/Grid/cell0/nameTxt: Yan Liang.Hebei", at);
		TestGame.After(output, "List/Grid/cell2/attrTxt: [d9d9d9]property0 +40 property3 +4 [-]", at);
		// The free refresh brings Zhang Jiao and Sun Quan, owned, then offers the paid one.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/SwornUI/refreshSpt/freerefreshBN", at);
		TestGame.After(output, "List/Grid/cell0/nameTxt: Zhang Jiao.Tiangong", at);
		TestGame.After(output, "List/Grid/cell0/attrTxt: [FFf363]property0 +40 property2 +4 [-]", at);
		TestGame.After(output, "List/Grid/cell1/stateTxt: swornDesc1", at);
		TestGame.After(output, "refreshSpt/refreshBN/Label: swornbn", at);
		// The paid refresh costs 100 diamonds.
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		TestGame.After(output, "diamondTxt: 200", at);
	}

	[Fact]
	public void AnExclusiveWeaponIsRaisedWithItsPiecesAndWornByAnotherHero()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/exclusiveBuild/target
			wait 2
			show
			click ExclusivePanel/lvupBN
			wait 2
			click heroSpt/chooseBN
			wait 1
			click myHeroList/Grid/cell1
			wait 2
			show
			quit
			");

		// Cao Cao wears the Blue Dragon Blade, level 1; 25 pieces are enough for level 2. The
		// Twin Swords, not forged, are listed after it.
		int at = TestGame.After(output, "screen ExclusivePanel", 0);
		TestGame.After(output, "itemList/Grid/cell1/nameTxt: [feecac]Twin Swords[-]", at);
		TestGame.After(output, "heroSpt/heroName: Cao Cao", at);
		TestGame.After(output, "barTxt: 25/20", at);
		// Raised to level 2 (20 pieces spent) and handed to Zhang Jiao, for whom its exclusive
		// attribute does not count.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/EnchantHeroPopup/myHeroList/Grid/cell1", at);
		TestGame.After(output, "Sprite/nameTxt1: Blue Dragon Blade Lv.2", at);
		TestGame.After(output, "barTxt: 5/40", at);
		TestGame.After(output, "heroSpt/heroName: Zhang Jiao", at);
		TestGame.After(output, "[dcdcdc]exclusivedesc2:property0 +450[-]", at);
	}

	[Fact]
	public void BothSpecialShopsOpenFromTheCityStayOpenAndSell()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/shop2/target
			wait 3
			click shopList/Grid/cell0
			wait 1
			click ShopBuyUI/OkBtn
			wait 2
			show
			click MainUI/TopContainer/btnReturn
			wait 1
			click mainbg/shop3/target
			wait 3
			click shopList/Grid/cell1
			wait 1
			click ShopBuyUI/OkBtn
			wait 2
			show
			quit
			");

		// Each shop fetches its goods and stays open on its find time; a buy takes the price.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ShopBuyUI/OkBtn", 0);
		TestGame.After(output, "ShopTxt: shopTitle2", at);
		TestGame.After(output, "MoneyTxt: 14400", at);
		at = TestGame.After(output, "clicked mainbg/shop3/target", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ShopBuyUI/OkBtn", at);
		TestGame.After(output, "ShopTxt: shopTitle3", at);
		TestGame.After(output, "leaveTxt: shopleavetip", at);
		TestGame.After(output, "MoneyTxt: 13600", at);
	}

	[Fact]
	public void TheShopOffersTheMoneyItemsAndSellsThemTogether()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/shop/target
			wait 2
			show
			click ShopSellPopup/okBN
			wait 2
			show
			quit
			");

		// Three Copper Coins (100) and two Silver Ingots (500) make 1300 gold.
		int at = TestGame.After(output, "screen ShopSellPopup", 0);
		TestGame.After(output, "tipSpt/numTxt: 1300", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ShopSellPopup/okBN", at);
		TestGame.After(output, "MoneyTxt: 16300", at);
		Assert.DoesNotContain("screen ShopSellPopup", output.Substring(at));
	}

	[Fact]
	public void FragmentsCombineIntoTheirEquipment()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click RightContainer/TweenSpt/BtnSyn
			wait 2
			show
			click LeftContent/synBN
			wait 1
			click ChipSynthesisPop/okBN
			wait 2
			show
			quit
			");

		// The fragments are listed, the Bronze Spear's first (six held, four make one).
		int at = TestGame.After(output, "screen ChipSynthesisPanel", 0);
		TestGame.After(output, "LeftContent/nameTxt: Bronze Spear fragment", at);
		TestGame.After(output, "RightContent/List/Grid/cell1/Icon/Number: 3", at);
		// Combined for 300 gold: four fragments spent, the spear held.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ChipSynthesisPop/okBN", at);
		TestGame.After(output, "MoneyTxt: 14700", at);
		TestGame.After(output, "numTxt1: [FF0000]2[-]/4", at);
		TestGame.After(output, "toIcon/Number: 1", at);
	}
}
