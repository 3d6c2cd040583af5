using System;
using Xunit;

/// <summary>
/// The fight modes beside the campaign, from the city as a user reaches them: sweeps and bought
/// attempts, the caves, the journey, the arena's results and a fight's replay.
/// </summary>
public class FightModeTests
{
	[Fact]
	public void AThreeStarStageIsSweptAndAnEliteStagesAttemptsAreBought()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/campaign/target
			wait 3
			click leftArrow/left
			wait 2
			click cmp1101
			wait 2
			click sweepHide/oneBtn
			wait 3
			show
			click CampaignAwardUI/closeBtn
			wait 1
			click CorpLevelupPopup/okBN
			click CampaignDetailUI/Sprite/btnReturn
			click selectTypeBN
			click options/elite
			wait 2
			click cmp1202
			wait 2
			click eliteSpt/buyTime
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			quit
			");

		// One free run of 1101 (req.campaign.sweep): its exp, gold and drop.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/CampaignDetailUI/sweepHide/oneBtn", 0);
		TestGame.After(output, "energyTxt: 54/105", at);
		at = TestGame.After(output, "screen CampaignAwardUI", at);
		TestGame.After(output, "cell0/resSpt/goldTxt: : +120", at);
		TestGame.After(output, "cell0/resSpt/awardlist/grid/cmp0/numTxt: 1", at);
		// The awards are taken as the list closes; 1202's three used attempts are bought back
		// for the 20 diamonds req.campaign.addfightime charges, and the buy button goes.
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		TestGame.After(output, "MoneyTxt: 15120", at);
		TestGame.After(output, "diamondTxt: 280", at);
		Assert.DoesNotContain("eliteSpt/buyTime/Label", output.Substring(at));
	}

	[Fact]
	public void ACaveIsLostToItsGuardianAndAnotherFoughtToItsRewards()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/treasure/target
			wait 3
			click tollgateList/Grid/cell1
			wait 2
			click HeroChooseUI/list/Grid/cell0
			click HeroChooseUI/list/Grid/cell1
			click HeroChooseUI/list/Grid/cell2
			wait 1
			click HeroChooseUI/fightBtn
			wait 10
			show
			click FightLoseResultUI/okBN
			wait 3
			show
			click tollgateList/Grid/cell0
			wait 2
			click HeroChooseUI/fightBtn
			wait 12
			click fightUI/RightAnchor/nextBN
			wait 10
			click fightUI/RightAnchor/nextBN
			wait 12
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 3
			show
			quit
			");

		// The wine cave's guardian beats the lineup; the fight ends lost, back at the caves.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/CaveUI/tollgateList/Grid/cell1", 0);
		at = TestGame.After(output, "screen FightLoseResultUI", at);
		at = TestGame.After(output, "screen CaveUI", at);
		TestGame.After(output, "cell1/nameTxt: Wine cave", at);
		// The gold cave: its level-40 vault, three weak waves, then req.cave.reward's gold, the
		// dropped box and each hero's exp.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/CaveUI/tollgateList/Grid/cell0", at);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		TestGame.After(output, "herogcell2/heroexpTxt: +150", at);
		TestGame.After(output, "itemList/Grid/cell0/ItemIcon/Number: 5000", at);
		TestGame.After(output, "itemList/Grid/cell1/ItemIcon/Number: 1", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/FightWinResultUI/bottomSpt/okBN", at);
		TestGame.After(output, "MoneyTxt: 20000", at);
		TestGame.After(output, "screen CaveUI", at);
	}

	[Fact]
	public void AJourneyStageIsWonAndItsChestOpened()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/klotski/target
			wait 3
			click item0/icon
			wait 1
			show
			click EnemyInfoPop/fightBN
			wait 1
			click HeroChooseUI/list/Grid/cell0
			click HeroChooseUI/list/Grid/cell1
			click HeroChooseUI/list/Grid/cell2
			wait 1
			click HeroChooseUI/fightBtn
			wait 20
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 3
			click item0/awardSpt/awardIcon
			wait 3
			show
			quit
			");

		// The first of req.huarongdao.getInfo's three opponents is fought and beaten.
		int at = TestGame.After(output, "screen EnemyInfoPop", 0);
		TestGame.After(output, "numTxt: 1/3", at);
		TestGame.After(output, "nameTxt: Wen  Lv.20", at);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		// Back on the journey, the won stage's chest opens: req.huarongdao.getReward's gold and
		// dragon coins.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/JourneyPanel/Container/scrollPanel/content/item0/awardSpt/awardIcon", at);
		at = TestGame.After(output, "screen PopAwardUI", at);
		TestGame.After(output, "awardTxt: [FFFFFF]itemtype102[-]x2000", at);
		TestGame.After(output, "awardTxt: [FFFFFF]itemtype105[-]x10", at);
	}

	[Fact]
	public void AnArenaRecordsFightIsReplayedFromItsReport()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/arena/target
			wait 3
			click ArenaPanel/recortBN
			wait 2
			click list/Grid/cell0/seeBN
			wait 5
			show
			wait 20
			show
			click RecortResultPop/closeBN
			wait 3
			show
			quit
			");

		// req.user.getReport's report of the won fight against Bao plays both its sides, in one wave.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ArenaRecortPopup/list/Grid/cell0/seeBN", 0);
		at = TestGame.After(output, "screen fightUI", at);
		TestGame.After(output, "zhongjian/numTxt: 1/1", at);
		TestGame.After(output, "scene sunquan [player]", at);
		at = TestGame.After(output, "screen RecortResultPop", at);
		TestGame.After(output, "righthero/nameTxt2: Bao   Lv.11", at);
		TestGame.After(output, "lefthero/heroGroup1/herogcell2/lvTxt: Lv.36", at);
		// Closed, the arena and its record come back.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/RecortResultPop/closeBN", at);
		at = TestGame.After(output, "screen ArenaPanel", at);
		TestGame.After(output, "screen ArenaRecortPopup", at);
	}
}
