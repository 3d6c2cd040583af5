using System;
using System.IO;
using System.Linq;
using Spark.Lua;
using UnityEngine;
using Xunit;

/// <summary>
/// A new player's way in and tutorial (PLAYER=newbie), a sign-in refused for maintenance, and the back key.
/// </summary>
[Collection("engine")]
public class NewPlayerTests
{
	[Fact]
	public void ANewPlayerChoosesALordFightsTheGuideBattleAndIsGuidedThroughTheTutorialIntoTheCity()
	{
		// The lords' carousel starts on one at random; rightBTN turns it from the n-th to the one
		// before (the first to the third), here to the second, Liu Bei.
		string output = TestGame.RunHost("wait 8\nclick GameRulePopup/okBN2\nclick LoginUI/beginGame\nwait 8\nshow\n",
			player: "newbie", until: "talkLabel: chooseRole", then: lord => string.Concat(Enumerable.Repeat("click box/rightBTN\nwait 1\n", (lord[^1] - '0' + 1) % 3)) + @"show
			click topRight/enterBtn
			wait 25
			click fightUI/RightAnchor/nextBN
			wait 18
			show
			click GainHeroUI/StaticGroup/Panel/OkBtn
			wait 6
			show
			click GuideTalk/mask
			wait 2
			type CorpsNamePopup/InputItem Bo
			click CorpsNamePopup/okBN
			wait 3
			show
			click GuideTalk/mask
			wait 0.5
			click GuideTalk/Button1
			wait 1.5
			show
			click GainHeroUI/StaticGroup/Panel/OkBtn
			wait 0.5
			click GuideTalk/mask
			click GuideTalk/OkBtn
			click GuideTalk/mask
			click GuideTalk/Button3
			wait 1.5
			click GainHeroUI/StaticGroup/Panel/OkBtn
			wait 0.5
			click GuideTalk/mask
			click GuideTalk/OkBtn
			click GuideTalk/mask
			click GuideTalk/btnReturn
			wait 0.5
			click GuideTalk/mask
			wait 1.5
			click GuideTalk/cmp1101
			wait 1
			click GuideTalk/fightBtn
			wait 0.5
			click GuideTalk/cell2
			wait 0.5
			click GuideTalk/cell1
			wait 0.5
			click GuideTalk/cell0
			wait 1
			click GuideTalk/fightBtn
			wait 12
			click fightUI/RightAnchor/nextBN
			wait 6
			click GuideTalk/herogcell0
			click GuideTalk/herogcell1
			click GuideTalk/herogcell2
			wait 9
			click GuideTalk/nextBN
			wait 14
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 1.5
			click GuideTalk/mask
			click GuideTalk/btnReturn
			wait 1
			click GuideTalk/BtnHero
			wait 0.5
			click GuideTalk/cell1
			wait 0.5
			click GuideTalk/equipgcell3
			wait 0.5
			click GuideTalk/okBN
			wait 1
			show
			click GuideTalk/CloseBtn
			wait 0.5
			click GuideTalk/mask
			click GuideTalk/BtnTask
			wait 0.5
			click GuideTalk/getBN
			wait 1
			show
			click PopAwardUI/BtnOK2
			wait 0.5
			click GuideTalk/closeBN
			click GuideTalk/BtnHero
			wait 0.5
			click GuideTalk/cell0
			wait 0.5
			click GuideTalk/okBN
			wait 1
			show
			click GainHeroUI/startGroup/OkBtn2
			wait 0.5
			click GainHeroUI/StaticGroup/Panel/OkBtn
			wait 0.5
			click GuideTalk/mask
			click GuideTalk/mask
			wait 1.5
			show
			click CampaignPanel/noneMask/Sprite/btnReturn
			wait 1
			show
			click SigninPanel/closeBtn
			click mainbg/tavern/target
			wait 1
			show
			quit
			");

		// No name and step 0: the lords' carousel, turned to the second.
		int at = TestGame.After(output, "screen ChooseRoleNewUI", 0);
		at = TestGame.After(output, "talkLabel: chooseRole2", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ChooseRoleNew/noneMask/topRight/enterBtn", at);
		// Its first wave won, the guide battle's second ends in req.user.selectLeader's hero, the
		// chosen lord's own.
		at = TestGame.After(output, "zhongjian/numTxt: 2/2", at);
		TestGame.After(output, "scene terrain [GuideDirector]", at);
		at = TestGame.After(output, "screen GainHeroUI", at);
		TestGame.After(output, "StaticGroup/Panel/HeroName: Liu Bei", at);
		// Closed, the city opens and the tutorial goes on: its talk, then the name.
		at = TestGame.After(output, "screen MainUI", at);
		at = TestGame.After(output, "textContainer/talkLabel2: guide1001", at);
		at = TestGame.After(output, "typed into UI Root/UICamera/Anchor/CorpsNamePopup/InputItem", at);
		TestGame.After(output, "TopContainer/panelSpt/nameTxt: Bo", at);
		at = TestGame.After(output, "textContainer/talkLabel2: guide1101", at);
		// The tavern's first free wine, where the guide points, draws Zhang Jiao.
		int tavern = TestGame.After(output, "clicked UI Root/UICamera/Anchor/TavernUI/MainGroup/wine1/Button1", at);
		Assert.DoesNotContain("screen fightUI", output.Substring(at, tavern - at));
		at = tavern;
		at = TestGame.After(output, "textContainer/talkLabel2: guide1103", at);
		TestGame.After(output, "StaticGroup/Panel/HeroName: Zhang Jiao", at);
		// The first stage with the three heroes the guide picks, won, back on the campaign map.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/list/Grid/cell0", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/fightUI/bottomAnchor/heroList/herogcell", at);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		TestGame.After(output, "topSpt/goldTxt: +120", at);
		// Zhang Jiao wears the sandals the stage dropped in his fourth slot.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/EquipSynthesisPopup/leftSpt/okBN", at);
		int shown = TestGame.After(output, "screen HeroInfoDescPopup", at);
		int taken = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroInfoDescPopup/CloseBtn", shown);
		Assert.DoesNotContain("equipgcell3/nullTxt", output.Substring(shown, taken - shown));
		// The first task's reward, Guan Yu's soul pieces, recruit him.
		at = TestGame.After(output, "screen PopAwardUI", taken);
		TestGame.After(output, "awardTxt: [1e90ff]Guan Yu soul[-]x10", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		at = TestGame.After(output, "startGroup/nameTxt2: Guan Yu", at);
		// The last step opens the campaign and closes the guide: back in the city the day's
		// sign-in opens, as only outside the tutorial, and the buildings take clicks again.
		at = TestGame.After(output, "screen CampaignPanel", at);
		Assert.DoesNotContain("screen GuideTalk", output.Substring(at));
		at = TestGame.After(output, "screen SigninPanel", at);
		at = TestGame.After(output, "clicked mainbg/tavern/target", at);
		TestGame.After(output, "screen TavernUI", at);
	}

	[Fact]
	public void ASignInRefusedForMaintenanceStopsAtTheMaintenancePopup()
	{
		string output = TestGame.RunHost("wait 6\nshow\nquit\n", player: "maintenance");

		int at = TestGame.After(output, "screen ServerStopPopup", 0);
		TestGame.After(output, "scrollPanel/descTxt: The servers are down for maintenance.", at);
		Assert.DoesNotContain("screen LoginUI", output);
	}

	[Fact]
	public void TheBackKeyClosesTheTopScreenPausesAFightAndClosesALuaScreen()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/mailBuild/target
			wait 2
			back
			wait 1
			show
			click mainbg/challenge/target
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
			wait 3
			back
			wait 1
			show
			quit
			");

		// The mail list over the city is the top screen; in a fight the key pauses it.
		int at = TestGame.After(output, "pressed back", 0);
		int city = TestGame.After(output, "scene mainbg [MainCity]", at);
		Assert.DoesNotContain("screen MailListPopup", output.Substring(at, city - at));
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", city);
		at = TestGame.After(output, "pressed back", at);
		TestGame.After(output, "screen GamePauseUI", at);

		// With only a screen a script opened, the key goes to Main.lua's CloseUI, and with none
		// left, to the phone's quit dialog.
		TestGame.Scene();
		LuaVM.Run("Main.lua");
		string main = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "static", "lua", "Main.lua"));
		((SLua.LuaFunction)LuaVM.GetFunction("load").call(main)).call();
		int step = Profile.Instance.userExtend.newstep;
		TextWriter log = Debug.output;
		var heard = new StringWriter();
		try
		{
			Profile.Instance.userExtend.newstep = 2024;
			UIManager.CloseAll(false);
			var opened = (SLua.LuaFunction)LuaVM.GetFunction("load").call("Global.hasLuaUI = true return UIManager.OpenType('LuaUI')");
			Assert.IsType<LuaUI>(opened.call());
			SDK.TryInit();
			Debug.output = heard;
			SDK.TryExit();
			Assert.False(UIManager.Exist<LuaUI>());
			Assert.False(Global.hasLuaUI);
			Assert.DoesNotContain("Exit", heard.ToString());
			SDK.TryExit();
			Assert.Contains("phone: Exit quitgameask", heard.ToString());
		}
		finally
		{
			Debug.output = log;
			Global.hasLuaUI = false;
			Profile.Instance.userExtend.newstep = step;
		}
	}
}
