using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floating tip texts (RunningTip) over the interface, made on first use under UIManager.Root. A
/// list of tips starts one after another, or all at once when isAwake.
/// </summary>
public class RunningTipMgr : MonoBehaviour
{
	/// <summary>Seconds between the tips of one list.</summary>
	const float INTERVAL = 0.3f;
	/// <summary>Above every screen.</summary>
	const int DEPTH = 10000;

	private static RunningTipMgr instance;

	public UIAtlas atlas;
	public UIPanel panel;

	private readonly List<RunningTip> tips = new List<RunningTip>();

	private static RunningTipMgr Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = UIManager.Root != null ? NGUITools.AddChild(UIManager.Root) : new GameObject();
				go.name = "RunningTipMgr";
				instance = go.AddComponent<RunningTipMgr>();
			}
			return instance;
		}
	}

	void Awake()
	{
		panel = gameObject.AddComponent<UIPanel>();
		panel.depth = DEPTH;
	}

	public static void showFrom(string str, GameObject go, int moveTime)
	{
		showFrom(new List<string> { str }, go, moveTime, false);
	}

	public static void showFrom(List<string> strs, GameObject go, int moveTime, bool isAwake = false)
	{
		Instance.AddElems(strs, go, moveTime, isAwake);
	}

	public static List<string> stringToList(string val, char splitChar)
	{
		return new List<string>(val.Split(new char[] { splitChar }, System.StringSplitOptions.RemoveEmptyEntries));
	}

	public void AddElems(List<string> strs, GameObject tip, int moveTime, bool isAwake)
	{
		StartCoroutine(AddElem(strs, tip, moveTime, isAwake));
	}

	public IEnumerator AddElem(List<string> strs, GameObject tip, int moveTime, bool isAwake)
	{
		foreach (string str in strs)
		{
			// The tips follow the object they come from; once it is gone the rest are dropped.
			if (tip == null)
				yield break;
			tips.Add(new RunningTip(this, str, tip, moveTime, isAwake));
			if (!isAwake)
				yield return new WaitForSeconds(INTERVAL);
		}
	}

	void Update()
	{
		foreach (RunningTip tip in tips.ToArray())
		{
			tip.Update();
			if (tip.End)
				tips.Remove(tip);
		}
	}
}
