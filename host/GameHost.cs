using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's code: builds what the first scene holds, runs frames in
/// real time, and carries out typed commands (click, type, back, show, wait, quit).
/// </summary>
public class GameHost
{
	public const float FrameSeconds = 1f / 30f;

	/// <summary>Builds the first scene: UI Root with its two UI cameras, _DontDestory, the cameras and MainGame with SDK.</summary>
	public static MainGame BuildScene(string serverUrl, string dataFolder)
	{
		if (!serverUrl.EndsWith("/")) serverUrl += "/";
		Application.persistentDataPath = dataFolder;
		// The installed application's folder, where the game keeps its Raw/Local copy of the static data.
		System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.dataPath, "Raw", "Local"));
		RpcBase.url = serverUrl;
		BuildRoots();

		GameObject main = new GameObject("MainGame");
		main.SetActive(false);
		MainGame game = main.AddComponent<MainGame>();
		main.AddComponent<SDK>();
		game.staticUrl = serverUrl + "static/";
		main.SetActive(true);
		return game;
	}

	/// <summary>The scene's fixed objects: UI Root with its UICamera and CameraForward anchors, _DontDestory and the battle cameras.</summary>
	public static void BuildRoots()
	{
		GameObject root = new GameObject("UI Root");
		root.AddComponent<UIRoot>().manualHeight = 640;
		AddUICamera(root, "UICamera", "UI");
		AddUICamera(root, "CameraForward", "UIForward");
		new GameObject("_DontDestory").AddComponent<DontDestroy>();
		new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("Slave Camera").AddComponent<Camera>();
	}

	static void AddUICamera(GameObject root, string name, string layer)
	{
		GameObject cam = new GameObject(name);
		cam.transform.parent = root.transform;
		cam.layer = LayerMask.NameToLayer(layer);
		cam.AddComponent<Camera>().orthographic = true;
		cam.AddComponent<UICamera>();
		GameObject anchor = new GameObject("Anchor");
		anchor.transform.parent = cam.transform;
		anchor.layer = cam.layer;
	}

	/// <summary>Runs frames for the given real time.</summary>
	public static void RunFor(float seconds)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(seconds);
		do
		{
			DateTime start = DateTime.UtcNow;
			EngineHost.Step(FrameSeconds);
			int rest = (int)(FrameSeconds * 1000 - (DateTime.UtcNow - start).TotalMilliseconds);
			if (rest > 0) Thread.Sleep(rest);
		} while (DateTime.UtcNow < end && !Application.quitRequested);
	}

	/// <summary>Carries out one command line and returns what it prints.</summary>
	public static string Execute(string line)
	{
		string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) return "";
		string arg = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts[0])
		{
			case "click":
			{
				GameObject go = FindByPath(arg);
				if (go == null) return "no active object at " + arg;
				// Screens take NGUI's clicks; scene objects (the city's buildings) the engine's mouse events.
				bool clicked = go.transform.root.name == "UI Root" ? UICamera.Click(go) : EngineHost.MouseClick(go);
				return clicked ? "clicked " + PathOf(go) : arg + " can't be clicked";
			}
			case "type":
			{
				string[] a = arg.Split(new[] { ' ' }, 2);
				GameObject go = FindByPath(a[0]);
				UIInput input = go == null ? null : go.GetComponent<UIInput>();
				if (input == null) return "no input at " + a[0];
				input.value = a.Length > 1 ? a[1] : "";
				input.Submit();
				return "typed into " + PathOf(go);
			}
			case "back":
				// The phone's back key, down for one frame.
				Input.keysDown.Add(KeyCode.Escape);
				EngineHost.Step(FrameSeconds);
				Input.keysDown.Remove(KeyCode.Escape);
				return "pressed back";
			case "show":
				return Show();
			case "wait":
			{
				float seconds;
				if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) seconds = 1f;
				RunFor(seconds);
				return "";
			}
			case "quit":
				Application.Quit();
				return "";
			default:
				return "commands: click <path> | type <path> <text> | back | show | wait <seconds> | quit";
		}
	}

	static string Name(Transform t)
	{
		return t.name.EndsWith("(Clone)") ? t.name.Substring(0, t.name.Length - 7) : t.name;
	}

	/// <summary>The name, with "#n" when it is the n-th of several children of its parent that share it.</summary>
	static string Segment(Transform t)
	{
		if (t.parent == null) return Name(t);
		List<Transform> alike = t.parent.Cast<Transform>().Where(c => Name(c) == Name(t)).ToList();
		return alike.Count > 1 ? Name(t) + "#" + (alike.IndexOf(t) + 1) : Name(t);
	}

	static string PathOf(GameObject go)
	{
		var names = new List<string>();
		for (Transform t = go.transform; t != null; t = t.parent) names.Insert(0, Segment(t));
		return string.Join("/", names);
	}

	/// <summary>
	/// The active object whose path ends with the given one ("LoginUI/beginGame"), looked for in
	/// the open screens from the top one down, then in the whole scene. A name shared by several
	/// children of one parent takes "#n" for the n-th of them ("boxContainer/HonorArenaReneder#3").
	/// </summary>
	public static GameObject FindByPath(string path)
	{
		string[] want = path.Trim('/').Split('/');
		IEnumerable<Transform> candidates = UIManager.UIBaseList.Where(ui => ui).Reverse()
			.SelectMany(ui => ui.GetComponentsInChildren<Transform>())
			.Concat(UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>());
		foreach (Transform t in candidates)
		{
			Transform cur = t;
			int i = want.Length - 1;
			while (i >= 0 && cur != null && (Name(cur) == want[i] || Segment(cur) == want[i])) { cur = cur.parent; i--; }
			if (i < 0 && t.gameObject.activeInHierarchy) return t.gameObject;
		}
		return null;
	}

	/// <summary>The open screens with their labels, inputs, toggles and bars, and the scene's other objects that carry game components.</summary>
	public static string Show()
	{
		var sb = new StringBuilder();
		foreach (UIBase ui in UIManager.UIBaseList.ToArray())
		{
			if (!ui || !ui.gameObject.activeInHierarchy) continue;
			sb.AppendLine("screen " + ui.GetType().Name + " (" + PathOf(ui.gameObject) + ")");
			Describe(ui.transform, ui.transform, sb);
		}
		foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>())
		{
			if (mb.transform.parent != null || mb.GetType().Assembly != typeof(MainGame).Assembly) continue;
			if (mb is MainGame || mb is SDK || mb is DontDestroy || mb is CoroutineUtil) continue;
			sb.AppendLine("scene " + Name(mb.transform) + " [" + mb.GetType().Name + "]");
			Describe(mb.transform, mb.transform, sb);
		}
		return sb.ToString().TrimEnd();
	}

	static void Describe(Transform t, Transform root, StringBuilder sb)
	{
		if (!t.gameObject.activeInHierarchy) return;
		string rel = t == root ? "." : PathOf(t.gameObject).Substring(PathOf(root.gameObject).Length + 1);
		// One of several alike (a grid's tiles) shows its sprites, which tell it from the others.
		if (Segment(t) != Name(t))
			sb.AppendLine("  " + rel + " [sprites]: " + string.Join(" ", t.GetComponentsInChildren<UISprite>().Select(s => s.spriteName)));
		UILabel label = t.GetComponent<UILabel>();
		if (label != null && !string.IsNullOrEmpty(label.text)) sb.AppendLine("  " + rel + ": " + label.text.Replace("\n", "\\n"));
		UIInput input = t.GetComponent<UIInput>();
		if (input != null) sb.AppendLine("  " + rel + " [input]: " + input.value);
		UIToggle toggle = t.GetComponent<UIToggle>();
		if (toggle != null) sb.AppendLine("  " + rel + " [toggle]: " + toggle.value);
		UIProgressBar bar = t.GetComponent<UIProgressBar>();
		if (bar != null) sb.AppendLine("  " + rel + " [bar]: " + bar.value.ToString("0.##"));
		foreach (Transform child in t) Describe(child, root, sb);
	}
}
