/*
 * Loads the reward popup prefab and binds a looping List, two buttons and two labels. Content
 * updates for the list go to OnContentUpdate, and clicks on either button go to
 * ButtonClickHandler. With no OnCellDestroyed override, these fields stay set after teardown.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseKaelRewardPop : UIBase
{
	public UILoopDraggablePanel list;
	public UIZoomButton btn1;
	public UIEventListener btn1Listener;
	public UIZoomButton btn2;
	public UIEventListener btn2Listener;
	public UILabel title;
	public UILabel tip;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/KaelRewardPop", root, true);

		// The node name List is capitalised, and the result is used without a null check, so the
		// prefab must have it. Its cells are created from the KaelRewardPop_List_Cell prefab path.
		list = ObjectUtil.Find<UILoopDraggablePanel> ("List", root);
		list.PrefabPath = "Cell/KaelRewardPop_List_Cell";
		list.onContentUpdate += OnContentUpdate;

		btn1 = ObjectUtil.Find<UIZoomButton> ("btn1", root);
		if (btn1 != null) {
			btn1Listener = UIEventListener.Get (btn1.gameObject);

			btn1Listener.onClick = ButtonClickHandler;
		}

		// btn2 is wired the same way as btn1, so both buttons reach one handler, which must tell
		// them apart by the clicked object.
		btn2 = ObjectUtil.Find<UIZoomButton> ("btn2", root);
		if (btn2 != null) {
			btn2Listener = UIEventListener.Get (btn2.gameObject);

			btn2Listener.onClick = ButtonClickHandler;
		}

		title = ObjectUtil.Find<UILabel> ("title", root);

		tip = ObjectUtil.Find<UILabel> ("tip", root);
		base.Initialite (buttonType, tips);
	}
}
