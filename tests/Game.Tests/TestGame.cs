using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// What the tests share: the first scene's fixed objects (built once, as UIManager finds them
/// only once), a MainGame that does not start the program, the server stand-in on loopback, and
/// frames run until something happens.
/// </summary>
static class TestGame
{
	static string serverUrl;
	static readonly Dictionary<string, string> playerServers = new Dictionary<string, string>();

	/// <summary>The server stand-in, started once in this process on a free loopback port with its own data files.</summary>
	public static string ServerUrl
	{
		get
		{
			lock (playerServers)
			{
				if (serverUrl == null)
				{
					int port = FreePort();
					GameServer.Start(port, Path.Combine(AppContext.BaseDirectory, "data"));
					serverUrl = "http://127.0.0.1:" + port + "/";
				}
				return serverUrl;
			}
		}
	}

	static int FreePort()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>
	/// The server stand-in for another player (a folder under data/players), as run.sh starts it
	/// with PLAYER: its own process, started once and ended with the tests.
	/// </summary>
	public static string PlayerServerUrl(string player)
	{
		lock (playerServers)
		{
			string url;
			if (playerServers.TryGetValue(player, out url)) return url;
			int port = FreePort();
			string data = Path.Combine(AppContext.BaseDirectory, "data");
			var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
			foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "GameServer.dll"), port.ToString(), data, Path.Combine(data, "players", player) })
				info.ArgumentList.Add(arg);
			Process server = Process.Start(info);
			AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch (Exception) { } };
			// Its first line says it listens; nothing connects before that.
			Assert.StartsWith("game server stand-in on", server.StandardOutput.ReadLine());
			server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
			return playerServers[player] = "http://127.0.0.1:" + port + "/";
		}
	}

	/// <summary>
	/// A player folder for the server stand-in (as run.sh's PLAYER names): the shipped data file
	/// with what pattern matches replaced.
	/// </summary>
	public static void PlayerFile(string player, string file, string pattern, string replacement)
	{
		string folder = Path.Combine(AppContext.BaseDirectory, "data", "players", player);
		Directory.CreateDirectory(folder);
		string text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", file));
		Assert.Matches(pattern, text);
		File.WriteAllText(Path.Combine(folder, file), Regex.Replace(text, pattern, replacement));
	}

	/// <summary>
	/// The program as a user starts it: the host (its own process, with a fresh data folder)
	/// against the server stand-in, driven by typed commands; returns what it prints. The game's
	/// log is dataFolder's log.txt when a data folder is given. With <paramref name="until"/>, the
	/// host runs the commands until it prints a line holding that text, and goes on with those
	/// <paramref name="then"/> makes of the line.
	/// </summary>
	public static string RunHost(string commands, string loginResult = "0", string player = null, string dataFolder = null, string until = null, Func<string, string> then = null)
	{
		string data = dataFolder ?? Path.Combine(Path.GetTempPath(), "game-start-" + Guid.NewGuid().ToString("N"));
		var info = new ProcessStartInfo("dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
		info.ArgumentList.Add(player == null ? ServerUrl : PlayerServerUrl(player));
		info.ArgumentList.Add(data);
		info.Environment["SDK_LOGIN_RESULT"] = loginResult;
		using (Process host = Process.Start(info))
		{
			var output = new StringBuilder();
			host.StandardInput.Write(commands.Replace("\t", ""));
			if (until != null)
			{
				host.StandardInput.Flush();
				string line;
				do output.AppendLine(line = host.StandardOutput.ReadLine()); while (!line.Contains(until));
				host.StandardInput.Write(then(line).Replace("\t", ""));
			}
			host.StandardInput.Close();
			output.Append(host.StandardOutput.ReadToEnd());
			Assert.True(host.WaitForExit(60000));
			return output.ToString();
		}
	}

	/// <summary>
	/// Through the login notice and "begin game" to the city, its day's notice and sign-in closed
	/// and the building that is due (exclusive weapons) opened.
	/// </summary>
	public const string IntoTheCity = "wait 8\nclick GameRulePopup/okBN2\nclick LoginUI/beginGame\nwait 8\nclick InformPopup/closeBN\nwait 1\nclick SigninPanel/closeBtn\nwait 1\nclick BuildOpenPopup/okBN\nwait 2\n";

	/// <summary>A three-wave fight, going on after each won wave, to the win screen and back from it.</summary>
	public const string ThreeWavesToTheResult = "wait 20\nclick fightUI/RightAnchor/nextBN\nwait 20\nclick fightUI/RightAnchor/nextBN\nwait 25\nshow\nclick FightWinResultUI/bottomSpt/okBN\nwait 3\nshow\nquit\n";

	/// <summary>Where the text stands in the output after position from; fails when it does not.</summary>
	public static int After(string output, string text, int from)
	{
		int at = output.IndexOf(text, from, StringComparison.Ordinal);
		Assert.True(at >= 0, "expected \"" + text + "\" after position " + from + " in:\n" + output);
		return at;
	}

	/// <summary>The UI roots and a MainGame whose start is not run (it only carries coroutines, as RpcBase needs).</summary>
	public static void Scene()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests");
		if (GameObject.Find("UI Root") == null)
			GameHost.BuildRoots();
		if (MainGame.instance == null)
		{
			MainGame game = new GameObject("MainGame").AddComponent<MainGame>();
			game.enabled = false;
		}
	}

	/// <summary>Runs frames, in real time as the network needs, until the condition holds or the time is up.</summary>
	public static bool RunUntil(Func<bool> condition, float seconds = 20f)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(seconds);
		while (!condition())
		{
			if (DateTime.UtcNow > end) return false;
			EngineHost.Step(1f / 30f);
			Thread.Sleep(5);
		}
		return true;
	}

	/// <summary>Runs a coroutine on CoroutineUtil, as the game does, until it ends.</summary>
	public static void Run(IEnumerator routine, float seconds = 20f)
	{
		bool done = false;
		CoroutineUtil.Instance.StartCoroutine(Then(routine, () => done = true));
		if (!RunUntil(() => done, seconds)) throw new TimeoutException("the coroutine did not end");
	}

	static IEnumerator Then(IEnumerator routine, Action after)
	{
		yield return CoroutineUtil.Instance.StartCoroutine(routine);
		after();
	}
}
