using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The program as a user starts it: the host (its own process, with a fresh data folder) against
/// the server stand-in on loopback, driven by typed commands.
/// </summary>
public class StartTests
{
	static string RunHost(string commands, string loginResult = "0")
	{
		string data = Path.Combine(Path.GetTempPath(), "game-start-" + Guid.NewGuid().ToString("N"));
		var info = new ProcessStartInfo("dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
		info.ArgumentList.Add(TestGame.ServerUrl);
		info.ArgumentList.Add(data);
		info.Environment["SDK_LOGIN_RESULT"] = loginResult;
		using (Process host = Process.Start(info))
		{
			host.StandardInput.Write(commands.Replace("\t", ""));
			host.StandardInput.Close();
			string output = host.StandardOutput.ReadToEnd();
			Assert.True(host.WaitForExit(60000));
			return output;
		}
	}

	/// <summary>Through the login notice and "begin game" to the city, its sign-in closed.</summary>
	const string IntoTheCity = "wait 8\nclick GameRulePopup/okBN2\nclick LoginUI/beginGame\nwait 8\nclick SigninPanel/closeBtn\nwait 1\n";

	/// <summary>A three-wave fight, going on after each won wave, to the win screen and back from it.</summary>
	const string ThreeWavesToTheResult = "wait 20\nclick fightUI/RightAnchor/nextBN\nwait 20\nclick fightUI/RightAnchor/nextBN\nwait 25\nshow\nclick FightWinResultUI/bottomSpt/okBN\nwait 3\nshow\nquit\n";

	static int After(string output, string text, int from)
	{
		int at = output.IndexOf(text, from, StringComparison.Ordinal);
		Assert.True(at >= 0, "expected \"" + text + "\" after position " + from + " in:\n" + output);
		return at;
	}

	[Fact]
	public void FromTheDownloadScreenThroughLoginToTheMainCity()
	{
		string output = RunHost(@"wait 0.3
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
			click SigninPanel/closeBtn
			wait 1
			show
			quit
			");

		int at = After(output, "screen LoadingDownUI", 0);
		at = After(output, "screen LoginUI", at);
		at = After(output, "serverBox/serverID: Server 1", at);
		at = After(output, "clicked UI Root/UICamera/Anchor/ServerUI/serverList/Grid/cell1", at);
		at = After(output, "serverBox/serverID: Server 2", at);
		at = After(output, "screen MainUI", at);
		After(output, "nameTxt: Ada", at);
		After(output, "LvTxt: Lv.12", at);
		After(output, "MoneyTxt: 5000", at);
		Assert.DoesNotContain("screen LoginUI", output.Substring(at));
		// The city opens the day's sign-in on top of itself; closed, it shows the city.
		at = After(output, "screen SigninPanel", at);
		at = After(output, "clicked UI Root/UICamera/Anchor/SigninPanel/closeBtn", at);
		After(output, "scene mainbg [MainCity]", at);
	}

	[Fact]
	public void ACampaignStageIsFoughtWaveByWaveAndItsRewardsReachTheCity()
	{
		string output = RunHost(IntoTheCity + @"click mainbg/campaign/target
			wait 3
			click cmp1105
			wait 2
			click CampaignDetailUI/fightBtn
			wait 3
			click HeroChooseUI/fightBtn
			" + ThreeWavesToTheResult);

		int at = After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", 0);
		at = After(output, "clicked UI Root/UICamera/Anchor/fightUI/RightAnchor/nextBN", at);
		at = After(output, "clicked UI Root/UICamera/Anchor/fightUI/RightAnchor/nextBN", at + 1);
		// The third wave won, the stage's rewards come back from req.campaign.reward.
		at = After(output, "screen FightWinResultUI", at);
		After(output, "topSpt/goldTxt: +240", at);
		at = After(output, "screen CampaignPanel", at);
		After(output, "MoneyTxt: 5240", at);
		After(output, "energyTxt: 54/72", at);
	}

	[Fact]
	public void AnArenaChallengeIsFoughtAgainstTheServersCopyAndReturnsToTheArena()
	{
		string output = RunHost(IntoTheCity + @"click mainbg/arena/target
			wait 3
			click enemygcell0/fightBN
			wait 5
			show
			wait 80
			show
			click okBN
			wait 3
			show
			quit
			");

		int at = After(output, "clicked UI Root/UICamera/Anchor/ArenaPanel/enemyGroup/enemygcell0/fightBN", 0);
		// The opponent req.colosseum.beginFight sends fights the attack formation, in one wave.
		at = After(output, "screen fightUI", at);
		After(output, "zhongjian/numTxt: 1/1", at);
		After(output, "scene guanyu [player]", at);
		After(output, "scene caocao [player]", at);
		Match result = new Regex("screen Fight(Win|Lose)ResultUI").Match(output, at);
		Assert.True(result.Success, output);
		After(output, "screen ArenaPanel", result.Index);
	}

	[Fact]
	public void ATrainingCampIsFoughtWithTheHeroesOfItsCountry()
	{
		string output = RunHost(IntoTheCity + @"click mainbg/challenge/target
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
			" + ThreeWavesToTheResult);

		// Wei's camp takes Cao Cao alone: the other heroes are of other countries.
		int at = After(output, "clicked UI Root/UICamera/Anchor/HeroChooseUI/fightBtn", 0);
		at = After(output, "screen FightWinResultUI", at);
		After(output, "topSpt/expTxt: +6", at);
		After(output, "herogcell0/heroexpTxt: +100", at);
		Assert.DoesNotContain("herogcell1", output.Substring(at));
		at = After(output, "energyTxt: 54/72", at);
		After(output, "screen TrainingUI", at);
	}

	[Fact]
	public void ASignInThePhoneRefusesShowsTheRetryPopup()
	{
		string output = RunHost(@"wait 4
			show
			quit
			", "1");

		int at = After(output, "screen PopUpUI", 0);
		After(output, "descTxt: webconnecterror3", at);
		Assert.DoesNotContain("screen LoginUI", output);
	}
}
