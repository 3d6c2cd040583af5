using System;
using System.IO;
using Spark.Lua;
using UnityEngine;
using Xunit;

/// <summary>
/// A new player's way in (PLAYER=newbie), a sign-in refused for maintenance, and the back key.
/// </summary>
[Collection("engine")]
public class NewPlayerTests
{
	[Fact]
	public void ANewPlayerChoosesALordFightsTheGuideBattleAndIsNamedInTheCity()
	{
		string output = TestGame.RunHost(@"wait 8
			click GameRulePopup/okBN2
			click LoginUI/beginGame
			wait 8
			show
			click box/rightBTN
			wait 1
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
			quit
			", player: "newbie");

		// No name and step 0: the lords' carousel, which the arrows turn.
		int at = TestGame.After(output, "screen ChooseRoleNewUI", 0);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ChooseRoleNew/noneMask/topRight/box/rightBTN", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ChooseRoleNew/noneMask/topRight/enterBtn", at);
		// Its first wave won, the guide battle's second ends in req.user.selectLeader's hero.
		at = TestGame.After(output, "zhongjian/numTxt: 2/2", at);
		TestGame.After(output, "scene terrain [GuideDirector]", at);
		at = TestGame.After(output, "screen GainHeroUI", at);
		TestGame.After(output, "StaticGroup/Panel/HeroName: Cao Cao", at);
		// Closed, the city opens and the tutorial goes on: its talk, then the name.
		at = TestGame.After(output, "screen MainUI", at);
		at = TestGame.After(output, "textContainer/talkLabel2: guide1001", at);
		at = TestGame.After(output, "typed into UI Root/UICamera/Anchor/CorpsNamePopup/InputItem", at);
		TestGame.After(output, "TopContainer/panelSpt/nameTxt: Bo", at);
		TestGame.After(output, "textContainer/talkLabel2: guide1101", at);
		Assert.DoesNotContain("screen fightUI", output.Substring(at));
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
