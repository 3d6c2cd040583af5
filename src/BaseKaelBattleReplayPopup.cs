/*
 * Loads the battle replay popup prefab and binds its close button and two titles. It also sets up
 * a looping replay list whose cells come from a fixed cell prefab path. List content changes go to
 * OnContentUpdate, and close clicks go to ButtonClickHandler.
 */
using UnityEngine;

public class BaseKaelBattleReplayPopup : UIBase
{
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;
	public UILabel title1;
	public UILabel title2;
	public UILoopDraggablePanel replayList;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/KaelBattleReplayPopup", root, true);

		closeBtn = ObjectUtil.Find<UIZoomButton> ("Bg/CloseBtn", root);
		if (closeBtn != null) {
			closeBtnListener = UIEventListener.Get (closeBtn.gameObject);

			closeBtnListener.onClick = ButtonClickHandler;
		}

		title1 = ObjectUtil.Find<UILabel> ("Bg/title1", root);

		title2 = ObjectUtil.Find<UILabel> ("Bg/title2", root);

		// replayList is dereferenced with no null check, so the prefab must contain a replayList
		// node at its root. The PrefabPath set here decides which cell prefab fills the list, and
		// += adds OnContentUpdate alongside any existing subscribers.
		replayList = ObjectUtil.Find<UILoopDraggablePanel> ("replayList", root);
		replayList.PrefabPath = "Cell/KaelBattleReplayPopup_ReplayList_Cell";
		replayList.onContentUpdate += OnContentUpdate;
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// Clears the widget references before the base teardown.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		closeBtn = null;
		title1 = null;
		title2 = null;
		replayList = null;
		base.OnCellDestroyed ();
	}
}
