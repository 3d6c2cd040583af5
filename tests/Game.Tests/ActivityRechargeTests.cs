using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Recharge, the hot activities and hero reborn, as a user reaches them from the city through the
/// host and the server stand-in.
/// </summary>
public class ActivityRechargeTests
{
	const string Hot = "UI Root/UICamera/Anchor/HotActivityUI/content/";

	/// <summary>The number a label shows, the first one printed after position from.</summary>
	static int Number(string output, string label, int from)
	{
		int at = TestGame.After(output, label, from) + label.Length;
		return int.Parse(Regex.Match(output.Substring(at), @"^\d+").Value);
	}

	[Fact]
	public void TheFirstRechargeTierIsClaimedAndABoughtPackageIsNotPaid()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/BtnFirstRecharge
			wait 2
			show
			click styleBox/receiveBN
			wait 2
			show
			click PopAwardUI/BtnOK2
			wait 1
			click styleBox/rechargeBN
			wait 2
			click list1/Grid/cell0
			wait 0.3
			show
			quit
			");

		// The user load's first and new recharge show their buttons; the first tier (6) is reached.
		int at = TestGame.After(output, "screen FirstRechargeUI", 0);
		int diamonds = Number(output, "diamondTxt: ", TestGame.After(output, "panelSpt/BtnNewRecharge/Label: hotActivityTitle18", 0));
		TestGame.After(output, "content/styleBox/percent: 6/6", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/FirstRechargeUI/content/styleBox/receiveBN", at);
		Assert.Equal(diamonds + 100, Number(output, "diamondTxt: ", at));
		at = TestGame.After(output, "content/styleBox/percent: 6/30", at);
		// The package's Android id goes to the phone, which answers not paid: nothing is added.
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/VIPPanel/list1/Grid/cell0", at);
		Assert.Equal(diamonds + 100, Number(output, "diamondTxt: ", at));
		TestGame.After(output, "descTxt: The payment was not made.", at);
	}

	[Fact]
	public void EachHotActivityOpensFromTheListAndItsActionChangesWhatItShows()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/HotActivity
			wait 2
			show
			click styleBox1/beginGame
			wait 2
			click bottom/fightType1
			wait 1
			click PopUpUI/okBN
			wait 2
			click HeroChooseUI/list/Grid/cell0
			wait 1
			click HeroChooseUI/fightBtn
			wait 25
			click awardSimple/BtnOK3
			wait 1
			show
			click MagicFindUI/content/CloseBtn
			wait 1
			click grid/activity8502
			wait 1
			click styleBox1/beginGame
			wait 2
			click cardList/card2
			wait 2
			show
			click PopAwardUI/BtnOK2
			wait 1
			click ActivityDrawCardUI/CloseBtn
			wait 1
			click grid/activity8506
			wait 2
			click styleBox8/goodsBuyBn
			wait 2
			show
			click grid/activity8505
			wait 2
			click scrollPanel/awardBox2
			wait 2
			show
			click PopAwardUI/BtnOK2
			wait 1
			click grid/activity8507
			wait 2
			click scrollPanel/rechargeBN
			wait 2
			show
			quit
			");

		// Defeat demon: one fight (50 diamonds, no prop) won, its spoils noted and counted.
		int at = TestGame.After(output, "screen HotActivityUI", 0);
		int diamonds = Number(output, "diamondTxt: ", 0), gold = Number(output, "MoneyTxt: ", 0);
		TestGame.After(output, "content/List/grid/activity8508/nameTxt: Hero reborn", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/PopActivityAwardUI/awardSimple/BtnOK3", at);
		Assert.Equal(diamonds - 50, Number(output, "diamondTxt: ", at));
		TestGame.After(output, "noteList/Grid/cell0/noteTxt: magicTitle10[FFFFFF]Rice Wine[-]x1 [30E818]Yellow Wine[-]x1", at);
		at = TestGame.After(output, "content/progress/percent: 1/200", at);
		// Draw card: the free draw turns the card over.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ActivityDrawCardUI/cardList/card2", at);
		TestGame.After(output, "cardList/card2/Number: 1", at);
		at = TestGame.After(output, "List/Grid/cell0/awardTxt: [FFFFFF]Rice Wine[-]x1", at);
		// Hut shop: one token more for 50 diamonds.
		at = TestGame.After(output, "clicked " + Hot + "styleBox8/goodsBuyBn", at);
		Assert.Equal(diamonds - 100, Number(output, "diamondTxt: ", at));
		at = TestGame.After(output, "content/styleBox8/ItemIcon/Number: 4", at);
		// Ship exchange: 10 tokens for 3000 gold.
		at = TestGame.After(output, "clicked " + Hot + "styleBox10/scrollPanel/awardBox2", at);
		Assert.Equal(gold + 3000, Number(output, "MoneyTxt: ", at));
		at = TestGame.After(output, "awardTxt: [FFFFFF]itemtype102[-]x3000", at);
		// Multi recharge: the 60 tier claimed, the next is 300.
		at = TestGame.After(output, "clicked " + Hot + "styleBox3/scrollPanel/rechargeBN", at);
		TestGame.After(output, "content/styleBox3/scrollPanel/title6: 100/300", at);
		TestGame.After(output, "content/styleBox3/scrollPanel/rechargeBN/Label: hotActivityTitle19", at);
	}

	[Fact]
	public void CardsDrawnPastTheHundredthDrawAreStillGiven()
	{
		TestGame.PlayerFile("draw-hundred", "req.activity.getDrawInfo.json", "\"totalNum\": 0", "\"totalNum\": 100");
		TestGame.PlayerFile("draw-hundred", "req.user.load.json", "\"diamond\": 300,", "\"diamond\": 1000,");
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/HotActivity
			wait 2
			click grid/activity8502
			wait 1
			click styleBox1/beginGame
			wait 2
			click cardList/card2
			wait 2
			show
			click PopAwardUI/BtnOK2
			wait 1
			click ActivityDrawCardUI/openAllBtn
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			quit
			", player: "draw-hundred");

		// All milestones are behind, and one card and all cards still give what they turn over.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ActivityDrawCardUI/cardList/card2", 0);
		at = TestGame.After(output, "screen PopAwardUI", at);
		at = TestGame.After(output, "List/Grid/cell0/awardTxt: [FFFFFF]Rice Wine[-]x1", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		at = TestGame.After(output, "screen PopAwardUI", at);
		TestGame.After(output, "List/Grid/cell7/awardTxt: [FFFFFF]itemtype101[-]x100", at);
	}

	[Fact]
	public void TheTopVipLevelShowsItsRecharge()
	{
		TestGame.PlayerFile("vip-top", "req.user.load.json", "\"vipLevel\": 1, \"vipExp\": 100", "\"vipLevel\": 3, \"vipExp\": 1200");
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/BtnCharge
			wait 2
			show
			quit
			", player: "vip-top");

		// The table's top level (3) has no next level: its own recharge is the goal.
		int at = TestGame.After(output, "screen VIPPanel", 0);
		TestGame.After(output, "Container/progress/progressNum: 1200/1000", at);
	}

	[Fact]
	public void TheRebornActivitysHeroIsReset()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/HotActivity
			wait 2
			click grid/activity8508
			wait 1
			click styleBox1/beginGame
			wait 2
			show
			click HeroRebornPop/okBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			quit
			");

		// The activity's hero (1, past level 1) shows what a reset gives back, and can be reset.
		int at = TestGame.After(output, "screen HeroRebornPopup", 0);
		Assert.True(Number(output, "awardSpt/expTxt: ", at) > 0);
		at = TestGame.After(output, "okBN/Label: rebornokbn", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		TestGame.After(output, "okBN/Label: rebornranknot", at);
		TestGame.After(output, "descTxt: rebornmailtip", at);
	}

	[Fact]
	public void AGiftCodeIsRefusedOrGivesItsAwards()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/HotActivity
			wait 2
			click grid/activity8509
			wait 1
			show
			type styleBox7/InputItem WRONG1
			click styleBox7/exchangeBN
			wait 2
			show
			click PopUpUI/okBN2
			wait 1
			type styleBox7/InputItem GIFT100
			click styleBox7/exchangeBN
			wait 2
			show
			quit
			");

		// A wrong code is refused and adds nothing; the stand-in's code adds 100 diamonds, 5000 gold
		// and two Rice Wine, which ExchangeAwardUI lists.
		int diamonds = Number(output, "diamondTxt: ", 0), gold = Number(output, "MoneyTxt: ", 0);
		int at = TestGame.After(output, "clicked " + Hot + "styleBox7/exchangeBN", 0);
		Assert.Equal(diamonds, Number(output, "diamondTxt: ", at));
		at = TestGame.After(output, "descTxt: This gift code is not valid.", at);
		at = TestGame.After(output, "clicked " + Hot + "styleBox7/exchangeBN", at);
		Assert.Equal(diamonds + 100, Number(output, "diamondTxt: ", at));
		Assert.Equal(gold + 5000, Number(output, "MoneyTxt: ", at));
		at = TestGame.After(output, "screen ExchangeAwardUI", at);
		TestGame.After(output, "List/Grid/cell2/awardTxt: [FFFFFF]Rice Wine[-]x2", at);
	}
}
