/*
 * recortMode, set by the opener before the popup opens, picks which of the profile's two log lists
 * feeds the list; Initialite reads it once, so a later change only affects the next opening. The
 * list calls OnContentUpdate for each cell it fills, and the cell's button handler looks its entry
 * back up from the cell instead of keeping it.
 */
using UnityEngine;

/// <summary>
/// Fight records: the arena log (recortMode 0) or the mine log (recortMode 1). Each cell shows the
/// opponent, the time and the result, and its button replays the fight report.
/// </summary>
public class ArenaRecortPopup : BaseArenaRecortPopup, IModal
{
	public static int recortMode = 0;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		titleTxt.text = Localization.Get(recortMode == 1 ? "minerecorttitle" : "arenarecorttitle");
		nullTxt.text = Localization.Get("arenarecortnull");
		System.Collections.ICollection logs = recortMode == 1 ? (System.Collections.ICollection)Profile.Instance.mineLogs : Profile.Instance.colossemLog;
		if (logs == null)
		{
			// A missing log becomes an empty array so the list and the empty-text check below both
			// work.
			logs = new object[0];
		}
		list.setData(logs, true);
		nullTxt.gameObject.SetActive(logs.Count == 0);
	}

	protected override void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data)
	{
		Transform t = go.transform;
		string name, img, reportId;
		int level, createTime, isWin, rankChange = 0;
		UserColosseumLogData arena = data as UserColosseumLogData;
		UserMineLogData mine = data as UserMineLogData;
		if (arena != null)
		{
			name = arena.name; img = arena.imgurl; reportId = arena.reportId; level = arena.level;
			// Only arena entries carry a rank change; with rankUp 4 and rankDown 0 the cell adds
			// +4, with rankUp 0 and rankDown 2 it adds -2, and mine entries add nothing.
			createTime = arena.createTime; isWin = arena.isWin; rankChange = arena.rankUp - arena.rankDown;
		}
		else if (mine != null)
		{
			name = mine.name; img = mine.imgurl; reportId = mine.reportId; level = mine.level;
			createTime = mine.createTime; isWin = mine.isWin;
		}
		else
		{
			return;
		}
		ObjectUtil.Find<UISprite>("iconImg", t).spriteName = img;
		ObjectUtil.Find<UILabel>("nameTxt", t).text = name + " LV." + level;
		ObjectUtil.Find<UILabel>("timeTxt", t).text = TimeUtil.IntToDataTime(createTime).ToString("yyyy-MM-dd HH:mm");
		string result = Localization.Get(isWin == 1 ? "arenarecortwin" : "arenarecortlose");
		if (rankChange != 0)
		{
			result += "  " + Util.fontColorSet((rankChange > 0 ? "+" : string.Empty) + rankChange, rankChange > 0, "[66FF33]");
		}
		ObjectUtil.Find<UILabel>("resultTxt", t).text = result;
		UIZoomButton seeBN = ObjectUtil.Find<UIZoomButton>("seeBN", t);
		seeBN.text = Localization.Get("arenarecortbn");
		seeBN.gameObject.SetActive(!string.IsNullOrEmpty(reportId));
		// Assigned rather than added, because the same cell can be filled again for other entries
		// and a second handler would send the request twice.
		UIEventListener.Get(seeBN.gameObject).onClick = seeHandler;
	}

	private void seeHandler(GameObject go)
	{
		// The button sits directly under the cell, so its parent is the object the list keyed the
		// entry to.
		object data = list.getData(go.transform.parent.gameObject);
		UserColosseumLogData arena = data as UserColosseumLogData;
		UserMineLogData mine = data as UserMineLogData;
		string reportId = arena != null ? arena.reportId : (mine != null ? mine.reportId : null);
		if (!string.IsNullOrEmpty(reportId))
		{
			new RpcUsergetreport(reportId).GetRequest();
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}
}
