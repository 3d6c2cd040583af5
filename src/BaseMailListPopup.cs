/*
 * Loads the MailListPopup prefab, or the one named by assetId. It binds the title label, close
 * button, mail loop panel and empty-list label, and routes close clicks to ButtonClickHandler.
 * OnCellDestroyed clears these before the base cleanup.
 */
using UnityEngine;

public class BaseMailListPopup : UIBase
{
	public UILabel label;
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;
	public UILoopDraggablePanel mailList;
	public UILabel noneLabel;


	protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		Transform t = this.transform;

		LoadUIPrefab(assetId ?? "UI/UIPrefabs/MailListPopup", t, true);

		label = ObjectUtil.Find<UILabel>("Title/Label", t);

		closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", t);
		if (closeBtn != null)
		{
			closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			closeBtnListener.onClick = ButtonClickHandler;
		}

		mailList = ObjectUtil.Find<UILoopDraggablePanel>("MailList", t);
		// MailList is used without a null check, so the prefab must contain it at this path.
		mailList.PrefabPath = "Cell/MailListPopup_MailList_Cell";
		mailList.onContentUpdate += OnContentUpdate;

		noneLabel = ObjectUtil.Find<UILabel>("NoneLabel", t);

		base.Initialite(buttonType, tips);

	}

	protected override void OnCellDestroyed()
	{
		label = null;

		closeBtn = null;

		mailList = null;

		noneLabel = null;

		base.OnCellDestroyed();
	}
}
