using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Task list (flagType 1) or daily activity list (flagType 0): each cell shows the task, its
/// progress and reward, and its button claims a finished task.
/// </summary>
public class TaskPopup : BaseTaskPopup, IModal
{
	public static TaskPopup instance;
	/// <summary>Which tasks to list: UserTaskData.TASKTYPE_TASK (1) or TASKTYPE_DAYTASK (0).</summary>
	public static int flagType = UserTaskData.TASKTYPE_TASK;

	private List<UserTaskData> tasks = new List<UserTaskData>();

	protected override void Initialite()
	{
		instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		titleTxt.text = Localization.Get("tasktitle" + flagType);
		generList();
	}

	/// <summary>
	/// Rebuilds the list: this type's tasks the player's level allows, finished ones first.
	/// </summary>
	public void generList()
	{
		tasks = Profile.Instance.userTask.FindAll(t => t.taskType == flagType && t.getTaskInfo().level <= Profile.Instance.user.level);
		tasks.Sort((a, b) =>
		{
			int fa = a.checkFinish() ? 0 : 1, fb = b.checkFinish() ? 0 : 1;
			return fa != fb ? fa.CompareTo(fb) : a.taskId.CompareTo(b.taskId);
		});
		list.setData(tasks, true);
	}

	/// <summary>
	/// Redraws after progress changed; a task may have become finished, so the order is rebuilt.
	/// </summary>
	public void refresh()
	{
		generList();
	}

	/// <summary>
	/// The claim button of the first task, which the guide points at.
	/// </summary>
	public GameObject getGuideRenderObject()
	{
		List<GameObject> cells = list.getItemList();
		if (cells == null || cells.Count == 0)
		{
			return null;
		}
		return ObjectUtil.Find<UIZoomButton>("getBN", cells[0].transform).gameObject;
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		UserTaskData task = data as UserTaskData;
		if (task == null)
		{
			return;
		}
		Transform t = go.transform;
		TaskInfoData info = task.getTaskInfo();
		bool finished = task.checkFinish();
		ObjectUtil.Find<UISprite>("icon", t).spriteName = info.icon;
		ObjectUtil.Find<UILabel>("nameTxt", t).text = info.name;
		ObjectUtil.Find<UILabel>("descTxt", t).text = info.desc;
		ObjectUtil.Find<UILabel>("progressTxt", t).text = Mathf.Min(task.completions, task.var2) + "/" + task.var2;
		List<string> awards = new List<string>();
		foreach (ItemData item in task.getawards())
		{
			awards.Add(item.GetName() + "x" + item.GetNumber());
		}
		ObjectUtil.Find<UILabel>("awardTxt", t).text = string.Join("  ", awards.ToArray());
		UIZoomButton getBN = ObjectUtil.Find<UIZoomButton>("getBN", t);
		getBN.text = Localization.Get(finished ? "taskgetbn" : "tasknotfinish");
		getBN.disabled = !finished;
		// The button carries its task: the guide lifts it out of its cell while pointing at it.
		UIEventListener.Get(getBN.gameObject).onClick = go => getHandler(task);
	}

	private void getHandler(UserTaskData task)
	{
		if (!task.checkFinish())
		{
			return;
		}
		// RpcTaskfinish unlocks once the reward is in.
		UIManager.Lock();
		new RpcTaskfinish(task).GetRequest();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
