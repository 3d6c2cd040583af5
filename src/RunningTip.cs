using UnityEngine;

/// <summary>
/// One floating tip of RunningTipMgr: a label that starts at the target object and rises for
/// moveTime seconds, then is removed (End). Gains ("+") show green, losses ("-") red, the rest
/// yellow. RunningTipMgr calls Update every frame.
/// </summary>
public class RunningTip
{
	public const int RUNNING_GREEN = 0x52FD40;
	public const int RUNNING_YELLOW = 0xFDAC58;
	public const int RUNNING_RED = 0xFF5454;
	/// <summary>How far a tip rises, in interface units.</summary>
	const float RISE = 100f;

	public Transform mTrans;
	/// <summary>Shown at once with the others of its list, rather than one after another.</summary>
	public bool pointshow;
	public bool End;

	private float moveTime;
	private float time;

	public RunningTip(RunningTipMgr mgr, string text, GameObject target, int moveTime, bool pointshow)
	{
		this.moveTime = Mathf.Max(0.1f, moveTime);
		this.pointshow = pointshow;
		int color = text.Contains("+") ? RUNNING_GREEN : text.StartsWith("-") ? RUNNING_RED : RUNNING_YELLOW;
		UILabel label = NGUITools.AddChild<UILabel>(mgr.panel.gameObject);
		label.text = "[" + color.ToString("X6") + "]" + text + "[-]";
		mTrans = label.transform;
		if (target != null)
			mTrans.position = target.transform.position;
	}

	public void Update()
	{
		if (End)
			return;
		float step = Mathf.Min(Time.deltaTime, moveTime - time);
		time += step;
		mTrans.localPosition += new Vector3(0f, RISE * step / moveTime, 0f);
		if (time >= moveTime)
		{
			Object.Destroy(mTrans.gameObject);
			End = true;
		}
	}
}
