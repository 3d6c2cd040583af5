using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// What the tests share: the first scene's fixed objects (built once, as UIManager finds them
/// only once), a MainGame that does not start the program, the server stand-in on loopback, and
/// frames run until something happens.
/// </summary>
static class TestGame
{
	static string serverUrl;

	/// <summary>The server stand-in, started once in this process on a free loopback port with its own data files.</summary>
	public static string ServerUrl
	{
		get
		{
			if (serverUrl == null)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				GameServer.Start(port, Path.Combine(AppContext.BaseDirectory, "data"));
				serverUrl = "http://127.0.0.1:" + port + "/";
			}
			return serverUrl;
		}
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
