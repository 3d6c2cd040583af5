/*
 * Loads the MailDetailPopup prefab, or the one named by assetId, and binds its title, close
 * button, body and sender labels, attachment area and background by child path. The close button's
 * clicks go to ButtonClickHandler. The equipment loop panel gets its cell prefab and reports to
 * OnContentUpdate. OnCellDestroyed clears the fields before the base cleanup.
 */
using UnityEngine;

public class BaseMailDetailPopup : UIBase
{
	public UILabel title;
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;
	public UIPanel mailContent;
	public UILabel labelMailBody;
	public UILabel labelSender;
	public UIDragScrollView attachGroup;
	public UILoopDraggablePanel equipList;
	public UILabel labelDesc;
	public UITexture bg;


	protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		Transform t = this.transform;

		LoadUIPrefab(assetId ?? "UI/UIPrefabs/MailDetailPopup", t, true);

		title = ObjectUtil.Find<UILabel>("Title", t);

		closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", t);
		if (closeBtn != null)
		{
			closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			closeBtnListener.onClick = ButtonClickHandler;
		}

		mailContent = ObjectUtil.Find<UIPanel>("MailContent", t);

		labelMailBody = ObjectUtil.Find<UILabel>("MailContent/labelMailBody", t);

		labelSender = ObjectUtil.Find<UILabel>("MailContent/labelSender", t);

		attachGroup = ObjectUtil.Find<UIDragScrollView>("MailContent/AttachGroup", t);

		equipList = ObjectUtil.Find<UILoopDraggablePanel>("MailContent/AttachGroup/EquipList", t);
		// equipList is used without a null check, so the prefab must contain
		// MailContent/AttachGroup/EquipList at this path.
		equipList.PrefabPath = "Cell/MailDetailPopup_EquipList_Cell";
		equipList.onContentUpdate += OnContentUpdate;

		labelDesc = ObjectUtil.Find<UILabel>("MailContent/AttachGroup/labelDesc", t);

		bg = ObjectUtil.Find<UITexture>("Bg", t);

		base.Initialite(buttonType, tips);

	}

	protected override void OnCellDestroyed()
	{
		title = null;

		closeBtn = null;

		mailContent = null;

		labelMailBody = null;

		labelSender = null;

		attachGroup = null;

		equipList = null;

		labelDesc = null;

		bg = null;

		base.OnCellDestroyed();
	}
}
