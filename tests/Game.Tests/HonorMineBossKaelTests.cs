using System;
using System.IO;
using Xunit;

/// <summary>
/// The honor arena, the mine, the world boss and the Kael rift, each from the city to its fight's
/// result and back, as a user plays them through the host.
/// </summary>
public class HonorMineBossKaelTests
{
	/// <summary>Runs the commands from the city on; returns what the host printed and the game's log.</summary>
	static string[] FromTheCity(string commands, string player = null)
	{
		string data = Path.Combine(Path.GetTempPath(), "game-i15b-" + Guid.NewGuid().ToString("N"));
		string output = TestGame.RunHost(TestGame.IntoTheCity + commands, player: player, dataFolder: data);
		return new[] { output, File.ReadAllText(Path.Combine(data, "log.txt")) };
	}

	[Fact]
	public void AnHonorArenaRivalIsBeatenAndAnAttemptBought()
	{
		string[] run = FromTheCity(@"click mainbg/honorBuild/target
			wait 3
			click boxContainer/HonorArenaReneder#3
			wait 2
			show
			click EnemyInfoPop/closeBN
			wait 1
			click boxContainer/HonorArenaReneder#1
			wait 3
			show
			click EnemyInfoPop/fightBN
			wait 2
			click HeroChooseUI/list/Grid/cell0
			click HeroChooseUI/list/Grid/cell1
			wait 1
			click HeroChooseUI/fightBtn
			wait 30
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 4
			show
			click HonorArenaPopup/rightBox/BuyBN
			wait 1
			click PopUpUI/okBN
			wait 2
			show
			click boxContainer/HonorArenaReneder#5
			wait 3
			show
			quit
			");
		string output = run[0];

		// Each tile's rival, from req.honorArena.posInfo: the third tile's, then the first's, with
		// two heroes, so two of the five cells.
		int at = TestGame.After(output, "leftbox/boxContainer/HonorArenaReneder#3 [sprites]: hero_5 yinkuang", 0);
		at = TestGame.After(output, "screen EnemyInfoPop", at);
		at = TestGame.After(output, "nameTxt: Zhou  Lv.12", at);
		at = TestGame.After(output, "screen EnemyInfoPop", at);
		TestGame.After(output, "nameTxt: Lin  Lv.13", at);
		at = TestGame.After(output, "heroList/herogcell1/LvTxt: 2", at);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		// The won tile leaves the grid and the tenth win of the day shows the buy button, with no
		// attempt left; a bought attempt costs 50 diamonds.
		at = TestGame.After(output, "screen HonorArenaPopup", at);
		TestGame.After(output, "rightBox/BuyBN/Label: honorArenaBtn2", at);
		TestGame.After(output, "rightBox/EnemyNumSkin/EnemyNum: 4", at);
		TestGame.After(output, "rightBox/TimesSkin/Times: 0", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", at);
		TestGame.After(output, "diamondTxt: 250", at);
		TestGame.After(output, "rightBox/TimesSkin/Times: 1", at);
		// Wen's tile above the won one dropped into the bottom row: it asks for the rival there,
		// and the stand-in, which keeps no state, answers the one it first held, Lin.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/HonorArenaPopup/leftbox/boxContainer/HonorArenaReneder#5", at);
		TestGame.After(output, "nameTxt: Lin  Lv.13", at);
		Assert.DoesNotContain("Exception", run[1]);
	}

	[Fact]
	public void AMineIsTakenFromItsHolderAndTheFightLogged()
	{
		// The mine opens from 08:00 to 22:00 on the server's clock (the user load's time zone): the
		// player's server is put where it is about noon now.
		TestGame.PlayerFile("mine-noon", "req.user.load.json", "\"timezone\": -?\\d+", "\"timezone\": " + (12 - DateTime.UtcNow.Hour));

		string[] run = FromTheCity(@"click mainbg/mineBuild/target
			wait 3
			click map/item0
			wait 3
			show
			click EnemyInfoPop/fightBN
			wait 2
			click HeroChooseUI/list/Grid/cell0
			click HeroChooseUI/list/Grid/cell1
			wait 1
			click HeroChooseUI/fightBtn
			wait 30
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 4
			click MineWarPanel/noneMask/topRight/My/MyBN
			wait 1
			click MineWarPanel/noneMask/topRight/LogBN
			wait 2
			show
			quit
			", "mine-noon");
		string output = run[0];

		// The first mine's holder, from req.mine.getMineInfo, with the time his hold has left.
		int at = TestGame.After(output, "screen EnemyInfoPop", 0);
		TestGame.After(output, "nameTxt: Lin  Lv.13", at);
		TestGame.After(output, "extraBox/TimeBox/TimeTxt: 39:", at);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		// Won, the mine is the player's for the hour, and the log holds the fight.
		at = TestGame.After(output, "screen MinePanel", at);
		TestGame.After(output, "My/MyContainer/MyList/Grid/cell0/myMine/Label: mineQuality159:", at);
		at = TestGame.After(output, "screen ArenaRecortPopup", at);
		TestGame.After(output, "list/Grid/cell0/nameTxt: Lin LV.13", at);
		TestGame.After(output, "list/Grid/cell1/nameTxt: Zhou LV.12", at);
		Assert.DoesNotContain("Exception", run[1]);
	}

	[Fact]
	public void TheWorldBossIsChallengedUntilTheHeroesFall()
	{
		string[] run = FromTheCity(@"click MainUI/TopContainer/panelSpt/BtnWorldBoss
			wait 3
			show
			click WorldBossUI/Sprite/beginGame
			wait 2
			click HeroChooseUI/list/Grid/cell0
			click HeroChooseUI/list/Grid/cell1
			click HeroChooseUI/list/Grid/cell2
			wait 1
			click HeroChooseUI/fightBtn
			wait 25
			show
			click FightLoseResultUI/okBN
			wait 3
			show
			quit
			");
		string output = run[0];

		// The boss is out (req.worldBoss.getStatus's window holds now): its hp, the player's rank
		// and the reward of that rank, and the single-fight ranking.
		int at = TestGame.After(output, "screen WorldBossUI", 0);
		TestGame.After(output, "Sprite/progress/percent: 75%", at);
		TestGame.After(output, "Sprite/MyAwardNum: x20", at);
		TestGame.After(output, "Sprite/rankList/Grid/cell0/nameTxt: Lin", at);
		TestGame.After(output, "Sprite/rankList/Grid/cell2/nameTxt: Zhou", at);
		// Lu Bu outlasts the three heroes; the damage done goes to the server and the screen
		// comes back.
		at = TestGame.After(output, "screen FightLoseResultUI", at);
		TestGame.After(output, "scene lubu [player]", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/FightLoseResultUI/okBN", at);
		TestGame.After(output, "screen WorldBossUI", at);
		Assert.DoesNotContain("Exception", run[1]);
	}

	[Fact]
	public void AKaelRunIsWonThroughALaneFightToTheEnemyCrystal()
	{
		// A run under way whose enemy upper tower has fallen: a hero sent up each lane meets the
		// enemy's squad in one of them, and the upper one goes on to the crystal.
		string[] run = FromTheCity(@"click mainbg/kael/target
			wait 6
			click ListContainer/List/Grid/cell0
			click MenuMask/menu/upBtn
			wait 1
			click ListContainer/List/Grid/cell0
			click MenuMask/menu/middleBtn
			wait 1
			click ListContainer/List/Grid/cell0
			click MenuMask/menu/bottomBtn
			wait 1
			show
			wait 30
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 30
			show
			click KaelRewardPop/btn1
			wait 2
			click PopAwardUI/BtnOK2
			wait 2
			show
			quit
			", "kaelrun");
		string output = run[0];

		// Three squads wait to set out; the fallen tower is not on the map.
		int at = TestGame.After(output, "screen KaelSceneUI", 0);
		TestGame.After(output, "map/Kael#2/time:", at);
		Assert.DoesNotContain("map/tower4/", output.Substring(at));
		at = TestGame.After(output, "screen FightWinResultUI", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/FightWinResultUI/bottomSpt/okBN", at);
		// The enemy crystal falls: req.summonerrift.reward's gold and stones, taken, and the rift's
		// difficulties again.
		at = TestGame.After(output, "screen KaelRewardPop", at);
		TestGame.After(output, "List/Grid/cell0/ItemIcon/Number: 8000", at);
		at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopAwardUI/BtnOK2", at);
		TestGame.After(output, "MoneyTxt: 23000", at);
		at = TestGame.After(output, "screen KaelLevelChoosePop", at);
		TestGame.After(output, "difficultyList/Grid/cell1/level:", at);
		Assert.DoesNotContain("Exception", run[1]);
	}
}
