using System.Linq;
using Xunit;

/// <summary>
/// Heroes, lord skills and talents, as a user reaches them from the city: the hero screen
/// (RightBar's hero button), the formation before a fight and the talent building.
/// </summary>
public class HeroTests
{
	// The hero screen lists first the heroes that can be recruited (Yan Liang, whose 30 soul pieces
	// are enough), then the owned ones (Cao Cao, Zhang Jiao, Sun Quan).
	const string HeroScreen = TestGame.IntoTheCity + "click BtnHero\nwait 3\n";

	[Fact]
	public void AHeroWithEnoughSoulsIsRecruitedForItsGold()
	{
		string output = TestGame.RunHost(HeroScreen + @"click ownList/Grid/cell0
			wait 1
			click PopUpUI/okBN
			wait 3
			show
			click GainHeroUI/startGroup/OkBtn2
			wait 2
			show
			quit
			");

		int at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", 0);
		// req.hero.exchange answers the hero asked for; his 30 souls and 5000 of the gold are spent.
		at = TestGame.After(output, "screen GainHeroUI", at);
		TestGame.After(output, "startGroup/nameTxt2: Yan Liang", at);
		TestGame.After(output, "MoneyTxt: 10000", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/GainHeroUI/startGroup/OkBtn2", at);
		at = TestGame.After(output, "infoSpt/nameTxt: Yan Liang", at);
		TestGame.After(output, "infoSpt/ownSpt/herolvTxt: 1\n", at);
	}

	[Fact]
	public void ASkillLevelUpCostsItsGold()
	{
		string output = TestGame.RunHost(HeroScreen + @"click ownList/Grid/cell1
			wait 2
			click HeroInfoDescPopup/bottomBtns/btn3
			wait 1
			show
			click skillGroup/skillgcell0/lockSpt/skillvpBN
			wait 2
			show
			click skillGroup/skillgcell0/lockSpt/skillvpBN
			wait 2
			show
			click skillSpt/nullskillSpt/buyPointBN
			wait 1
			show
			click PopUpUI/okBN
			wait 2
			click skillGroup/skillgcell0/lockSpt/skillvpBN
			wait 2
			show
			quit
			");

		// Cao Cao's Charge (priceType 1) at level 3 costs 3000 gold.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroInfoDescPopup/bottomBtns/btn3", 0);
		TestGame.After(output, "skillGroup/skillgcell0/lockSpt/costTxt: 3000", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroInfoDescPopup/skillSpt/skillGroup/skillgcell0/lockSpt/skillvpBN", at);
		TestGame.After(output, "MoneyTxt: 12000", at);
		TestGame.After(output, "skillgcell0/skillLvTxt: Lv.4", at);
		at = TestGame.After(output, "skillgcell0/lockSpt/costTxt: 4000", at);
		// The second of the two skill points spent, none is left: the buy button shows and offers
		// ten more for 10 diamonds (req.user.buySkillPoint), which level the skill up again.
		at = TestGame.After(output, "skillgcell0/skillLvTxt: Lv.5", at);
		at = TestGame.After(output, "skillSpt/nullskillSpt/buyPointBN/Label: campaignBuyTime", at);
		at = TestGame.After(output, "screen PopUpUI", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		TestGame.After(output, "diamondTxt: 290", at);
		TestGame.After(output, "MoneyTxt: 3000", at);
		TestGame.After(output, "skillgcell0/skillLvTxt: Lv.6", at);
	}

	[Fact]
	public void AnEquipmentSlotCraftsItsItemWhichTheHeroThenWears()
	{
		string output = TestGame.RunHost(HeroScreen + @"click ownList/Grid/cell2
			wait 2
			click equipGroup/equipgcell5
			wait 2
			show
			click EquipSynthesisPopup/rightSpt/okBN2
			wait 4
			show
			click EquipSynthesisPopup/leftSpt/okBN
			wait 3
			show
			quit
			");

		// Zhang Jiao's sixth slot takes the Jade Pendant, which he lacks: its recipe shows, a jade
		// bead and two silk cords, all held, for 300 gold.
		int at = TestGame.After(output, "screen EquipSynthesisPopup", 0);
		TestGame.After(output, "rightSpt/composePanel/priceTxt: 300", at);
		TestGame.After(output, "synGroup/sysgcell0/numTxt: 1/1", at);
		TestGame.After(output, "synGroup/sysgcell1/numTxt: 2/2", at);
		TestGame.After(output, "rightSpt/okBN2/Label: equipsynbn4", at);
		// req.store.synthesis: the pendant is made and held; the popup offers to wear it.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/EquipSynthesisPopup/rightSpt/okBN2", at);
		TestGame.After(output, "MoneyTxt: 14700", at);
		TestGame.After(output, "leftSpt/okBN/Label: equpsynbn2", at);
		TestGame.After(output, "equipgcell5/equipIcon/Number: 1", at);
		// req.hero.wear: the slot holds it, and the store no longer does.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/EquipSynthesisPopup/leftSpt/okBN", at);
		string after = output.Substring(at);
		Assert.DoesNotContain("screen EquipSynthesisPopup", after);
		Assert.Contains("equipgcell5/equipIcon/Number: 0", after);
		Assert.DoesNotContain("equipgcell5/nullTxt", after);
	}

	[Fact]
	public void ALordSkillIsLevelledUpInTheHeroScreen()
	{
		string output = TestGame.RunHost(HeroScreen + @"click HeroInfoPanel/options/bn4gcell4
			wait 2
			show
			click skillList/Grid/cell0/upLevel
			wait 2
			show
			quit
			");

		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroInfoPanel/options/bn4gcell4", 0);
		TestGame.After(output, "skillList/Grid/cell0/nameTxt: Thunderbolt", at);
		TestGame.After(output, "skillList/Grid/cell1/nameTxt: Rally", at);
		// War Drums opens at level 50: its level shows, and no price.
		TestGame.After(output, "skillList/Grid/cell2/lvTxt: Lv.50", at);
		TestGame.After(output, "skillList/Grid/cell0/costTxt: 1000", at);
		// req.summonerskill.upgrade: Thunderbolt reaches level 2 for its 1000 gold.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroInfoPanel/skillListSpt/skillList/Grid/cell0/upLevel", at);
		TestGame.After(output, "MoneyTxt: 14000", at);
		TestGame.After(output, "skillList/Grid/cell0/lvTxt: Lv.2", at);
		TestGame.After(output, "skillList/Grid/cell0/costTxt: 2000", at);
	}

	[Fact]
	public void TheLordSkillChosenBeforeAFightIsCastInIt()
	{
		// After 30 s of fighting the lord's button is charged; it is pressed until it casts. The
		// Shu camp's hard last wave, fought by Zhang Jiao alone, lasts that long.
		string presses = string.Concat(Enumerable.Repeat("click fightUI/BLeftAnchor/summonskillBN\nshow\nwait 1\n", 25));
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/challenge/target
			wait 3
			click tollgateList/Grid/cell1
			wait 2
			click difficultyList/Grid/cell1
			wait 2
			click CampaignDetailUI/fightBtn
			wait 3
			click HeroChooseUI/summonBN
			wait 2
			click SummonSkillPop/List/Grid/cell1
			wait 2
			click SummonSkillPop/okBN
			wait 1
			show
			click HeroChooseUI/list/Grid/cell0
			wait 1
			click HeroChooseUI/fightBtn
			wait 2
			click fightUI/BRightAnchor/autoSpend
			wait 10
			click fightUI/RightAnchor/nextBN
			wait 10
			click fightUI/RightAnchor/nextBN
			wait 2
			" + presses + "quit\n");

		// req.user.setSummonerSkillDefault makes Rally the formation's lord skill.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/SummonSkillPop/List/Grid/cell1", 0);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/SummonSkillPop/okBN", at);
		TestGame.After(output, "summonBN/Label: Rally", at);
		// In the third wave the button counts down to its charge, and once pressed starts again.
		at = TestGame.After(output, "zhongjian/numTxt: 3/3", at);
		at = TestGame.After(output, "BLeftAnchor/summonskillBN/jishi: 0", at);
		TestGame.After(output, "BLeftAnchor/summonskillBN/jishi: 2", at);
	}

	[Fact]
	public void TalentPointsAreSavedAndResetAndAPageIsOpened()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/talentBuild/target
			wait 3
			show
			click TalentPopup/talentPic/talent5002
			wait 1
			click TalentPopup/saveBN
			wait 2
			show
			click TalentPopup/resetBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			click TalentPopup/addBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			quit
			");

		// Page 1's attack branch: Sharp Blades full, Keen Eye at 2, Fury locked behind them.
		int at = TestGame.After(output, "screen TalentPopup", 0);
		TestGame.After(output, "talentPic/talent5001/showspt/curnumTxt: 3/3", at);
		TestGame.After(output, "talentPic/talent5002/showspt/curnumTxt: 2/3", at);
		TestGame.After(output, "talentPic/talent5003/showspt/curnumTxt: 0/2", at);
		// A point on Keen Eye, saved by req.talent.upgrade.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/TalentPopup/saveBN", at);
		TestGame.After(output, "talentPic/talent5002/showspt/curnumTxt: 3/3", at);
		// req.talent.reset empties the branch.
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		TestGame.After(output, "talentPic/talent5001/showspt/curnumTxt: 0/3", at);
		TestGame.After(output, "talentPic/talent5002/showspt/curnumTxt: 0/3", at);
		// req.talent.open adds a third page.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/TalentPopup/addBN", at);
		TestGame.After(output, "options/pagegcell2/tabBN/label: talentnamepre3", at);
	}
}
