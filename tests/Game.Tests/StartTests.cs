using System;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The program as a user starts it: the host (its own process, with a fresh data folder) against
/// the server stand-in on loopback, driven by typed commands.
/// </summary>
public class StartTests
{
	[Fact]
	public void FromTheDownloadScreenThroughLoginToTheMainCity()
	{
		string output = TestGame.RunHost(@"wait 0.3
			show
			wait 5
			show
			click LoginUI/serverBox
			wait 1
			click ServerUI/serverList/Grid/cell1
			wait 1
			show
			click GameRulePopup/okBN2
			click LoginUI/beginGame
			wait 8
			show
			click InformPopup/closeBN
			wait 1
			click SigninPanel/closeBtn
			wait 1
			show
			click BuildOpenPopup/okBN
			wait 3
			show
			quit
			");

		int at = TestGame.After(output, "screen LoadingDownUI", 0);
		at = TestGame.After(output, "screen LoginUI", at);
		at = TestGame.After(output, "serverBox/serverID: Server 1", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ServerUI/serverList/Grid/cell1", at);
		at = TestGame.After(output, "serverBox/serverID: Server 2", at);
		at = TestGame.After(output, "screen MainUI", at);
		TestGame.After(output, "nameTxt: Ada", at);
		TestGame.After(output, "LvTxt: Lv.45", at);
		TestGame.After(output, "MoneyTxt: 15000", at);
		Assert.DoesNotContain("screen LoginUI", output.Substring(at));
		// The city opens the day's notice (req.user.load's pop) on top of itself, then the day's
		// sign-in; closed, it shows the city.
		at = TestGame.After(output, "screen InformPopupUI", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/InformPopup/closeBN", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/SigninPanel/closeBtn", at);
		// Exclusive weapons are due at this level: the city announces them, and once confirmed
		// tells the server and shows the city.
		at = TestGame.After(output, "screen BuildOpenPopup", at);
		TestGame.After(output, "descTxt: Exclusive weapons", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/BuildOpenPopup/okBN", at);
		TestGame.After(output, "scene mainbg [MainCity]", at);
	}

	[Fact]
	public void ACampaignStageIsFoughtWaveByWaveAndItsRewardsReachTheCity()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/campaign/target
			wait 3
			click cmp1105
			wait 2
			click CampaignDetailUI/fightBtn
			wait 3
			click HeroChooseUI/fightBtn
			" + TestGame.ThreeWavesToTheResult);

		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", 0);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/fightUI/RightAnchor/nextBN", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/fightUI/RightAnchor/nextBN", at + 1);
		// The third wave won, the stage's rewards come back from req.campaign.reward.
		at = TestGame.After(output, "screen FightWinResultUI", at);
		TestGame.After(output, "topSpt/goldTxt: +240", at);
		// Its 6 exp take the player past level 45's 2250: the level-up popup shows, with the
		// level's energy grant.
		int levelUp = TestGame.After(output, "screen CorpLevelupPopup", at);
		TestGame.After(output, "cell1/tnum1: 46", levelUp);
		at = TestGame.After(output, "screen CampaignPanel", at);
		TestGame.After(output, "MoneyTxt: 15240", at);
		TestGame.After(output, "energyTxt: 64/105", at);
	}

	[Fact]
	public void AnArenaChallengeIsFoughtAgainstTheServersCopyAndReturnsToTheArena()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/arena/target
			wait 3
			click enemygcell1/fightBN
			wait 5
			show
			wait 25
			show
			click okBN
			wait 3
			show
			click ArenaHistoryPopup/closeBN
			wait 1
			click cdSpt/resetBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			click cdSpt/resetBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			quit
			");

		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ArenaPanel/enemyGroup/enemygcell1/fightBN", 0);
		// The opponent chosen (Zhou, the second by rank) is the one req.colosseum.beginFight sends,
		// and fights the attack formation, in one wave.
		at = TestGame.After(output, "screen fightUI", at);
		TestGame.After(output, "zhongjian/numTxt: 1/1", at);
		TestGame.After(output, "scene sunce [player]", at);
		TestGame.After(output, "scene caocao [player]", at);
		// Won: req.colosseum.fight's next opponents and the reward for the best rank yet (121,
		// one above 122).
		at = TestGame.After(output, "screen FightWinResultUI", at);
		at = TestGame.After(output, "screen ArenaPanel", at);
		TestGame.After(output, "rankTxt: 121", at);
		TestGame.After(output, "enemygcell0/nameTxt: Meng LV.16", at);
		// That was the last of the day's five fights, and its cooldown runs.
		TestGame.After(output, "cdSpt/resetBN/Label: arenaclearcdbn", at);
		at = TestGame.After(output, "screen ArenaHistoryPopup", at);
		TestGame.After(output, "upnumTxt: 1", at);
		TestGame.After(output, "awardTxt: [FFFFFF]itemtype101[-]x20", at);
		// The cooldown is cleared, then five more fights are bought (req.colosseum.clearCd,
		// req.colosseum.payTimes), 50 diamonds each.
		at = TestGame.After(output, "diamondTxt: 250", at);
		at = TestGame.After(output, "cdSpt/resetBN/Label: arenaresetbn", at);
		at = TestGame.After(output, "diamondTxt: 200", at);
		Assert.DoesNotContain("cdSpt/resetBN", output.Substring(at));
	}

	[Fact]
	public void ATrainingCampIsFoughtWithTheHeroesOfItsCountry()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/challenge/target
			wait 3
			click tollgateList/Grid/cell0
			wait 2
			click difficultyList/Grid/cell0
			wait 2
			click CampaignDetailUI/fightBtn
			wait 2
			click HeroChooseUI/list/Grid/cell0
			wait 1
			click HeroChooseUI/fightBtn
			" + TestGame.ThreeWavesToTheResult.Replace("quit\n", "click tollgateList/Grid/cell0\nwait 2\nshow\nquit\n"));

		// Wei's camp takes Cao Cao alone: the other heroes are of other countries.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", 0);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		TestGame.After(output, "topSpt/expTxt: +6", at);
		TestGame.After(output, "herogcell0/heroexpTxt: +100", at);
		// The box the first wave's enemy dropped (req.training.fight) comes with the rewards.
		TestGame.After(output, "itemList/Grid/cell0/ItemIcon/Number: 1", at);
		Assert.DoesNotContain("herogcell1", output.Substring(at));
		at = TestGame.After(output, "energyTxt: 64/105", at);
		at = TestGame.After(output, "screen TrainingUI", at);
		// The win was Wei's fifth of the day (req.training.reward names the camp): none are left.
		at = TestGame.After(output, "screen TrainingDifficultyUI", at);
		TestGame.After(output, "count: trainingDifficultyTip2", at);
	}

	[Fact]
	public void ATalentPageIsRenamedThroughItsInput()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/talentBuild/target
			wait 3
			click TalentPopup/options/pagegcell0/editBN
			wait 1
			type TalentPopup/options/pagegcell0/editSpt/InputItem Attack
			wait 2
			show
			quit
			");

		int at = TestGame.After(output, "typed into UI Root/UICamera/Anchor/TalentPopup/options/pagegcell0/editSpt/InputItem", 0);
		// The input's label carries the typed name to req.talent.setPageName; its reply names the page.
		at = TestGame.After(output, "screen TalentPopup", at);
		TestGame.After(output, "options/pagegcell0/tabBN/selectLabel: Attack", at);
		TestGame.After(output, "options/pagegcell1/tabBN/label: Defence", at);
	}

	[Fact]
	public void ASignInThePhoneRefusesShowsTheRetryPopup()
	{
		string output = TestGame.RunHost(@"wait 8
			show
			quit
			", "1");

		int at = TestGame.After(output, "screen PopUpUI", 0);
		TestGame.After(output, "descTxt: webconnecterror3", at);
		Assert.DoesNotContain("screen LoginUI", output);
	}
}
