/*
 * Builds a two-sided synthesis popup. The left side shows an item's icon, name, owned count,
 * properties, description and tip, with ok, synthesize and close buttons. The right side holds a
 * target icon, a material list, a compose panel with four group cells and a cost line, and an
 * origin panel with a source list and an empty label. Initialite loads the prefab, resolves each
 * piece by path under its side, attaches five buttons to ButtonClickHandler and attaches two loop
 * lists to OnContentUpdate. OnCellDestroyed clears the references before the base cleanup runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseEquipSynthesisPopup : UIBase
{
	/// <summary>
	/// Root of the left-hand group; the fields from itemIcon through closeBtn are found under its
	/// path.
	/// </summary>
	public Transform leftSpt;

	public UIItemIcon itemIcon;

	public UILabel nameTxt;

	public UILabel ownNumText;

	public UILabel propertyTxt;

	public UILabel descTxt;

	public UILabel tipTxt;

	public UIZoomButton okBN;

	public UIEventListener okBNListener;

	public UIZoomButton synBN;

	public UIEventListener synBNListener;

	/// <summary>
	/// Left-side close button, kept separate from closeBN on the right side; both close buttons end
	/// up in ButtonClickHandler.
	/// </summary>
	public UIZoomButton closeBtn;

	public UIEventListener closeBtnListener;

	/// <summary>
	/// Root of the right-hand group and parent of the list, the compose panel and the origin panel.
	/// </summary>
	public Transform rightSpt;

	public UILabel nameTxt1;

	public UIItemIcon targetIcon;

	public UILoopDraggablePanel list;

	public UIZoomButton okBN2;

	public UIEventListener okBN2Listener;

	/// <summary>
	/// Holds the four synthesis slots, the line sprite, the money icon, and the cost and price
	/// labels.
	/// </summary>
	public Transform composePanel;

	public UIGroup synGroup;

	/// <summary>
	/// Slot cells sysgcell0 to sysgcell3 are declared out of numeric order; each is bound by its
	/// own path.
	/// </summary>
	public UIGroupContents sysgcell2;

	public UIGroupContents sysgcell3;

	public UIGroupContents sysgcell0;

	public UIGroupContents sysgcell1;

	public UISprite lineSpt;

	public UILabel costTipTxt;

	public UISprite moneyIcon;

	public UILabel priceTxt;

	/// <summary>
	/// Holds the source list together with its tip and empty-state labels.
	/// </summary>
	public Transform originPanel;

	public UILoopDraggablePanel sourceList;

	public UILabel tipTxt2;

	public UILabel nullTxt;

	public UIZoomButton closeBN;

	public UIEventListener closeBNListener;

	/// <summary>
	/// Found at the prefab root, outside both sides.
	/// </summary>
	public UIWidget maskSpt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		// A non-null assetId overrides the default prefab. Every lookup below is relative to t and
		// needs the prefab loaded first.
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/EquipSynthesisPopup" : assetId, t, true);
		this.leftSpt = ObjectUtil.Find<Transform>("leftSpt", t);
		this.itemIcon = ObjectUtil.Find<UIItemIcon>("leftSpt/ItemIcon", t);
		this.nameTxt = ObjectUtil.Find<UILabel>("leftSpt/nameTxt", t);
		// The prefab node is OwnNumText, capitalised unlike the field; lookups go by the path
		// string.
		this.ownNumText = ObjectUtil.Find<UILabel>("leftSpt/OwnNumText", t);
		this.propertyTxt = ObjectUtil.Find<UILabel>("leftSpt/propertyTxt", t);
		this.descTxt = ObjectUtil.Find<UILabel>("leftSpt/descTxt", t);
		this.tipTxt = ObjectUtil.Find<UILabel>("leftSpt/tipTxt", t);
		this.okBN = ObjectUtil.Find<UIZoomButton>("leftSpt/okBN", t);
		if (this.okBN != null)
		{
			this.okBNListener = UIEventListener.Get(this.okBN.gameObject);
			this.okBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.synBN = ObjectUtil.Find<UIZoomButton>("leftSpt/synBN", t);
		if (this.synBN != null)
		{
			this.synBNListener = UIEventListener.Get(this.synBN.gameObject);
			this.synBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.closeBtn = ObjectUtil.Find<UIZoomButton>("leftSpt/closeBtn", t);
		if (this.closeBtn != null)
		{
			this.closeBtnListener = UIEventListener.Get(this.closeBtn.gameObject);
			this.closeBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.rightSpt = ObjectUtil.Find<Transform>("rightSpt", t);
		this.nameTxt1 = ObjectUtil.Find<UILabel>("rightSpt/nameTxt1", t);
		this.targetIcon = ObjectUtil.Find<UIItemIcon>("rightSpt/targetIcon", t);
		// list and sourceList are dereferenced right after lookup with no null check, so the
		// prefab must contain both.
		this.list = ObjectUtil.Find<UILoopDraggablePanel>("rightSpt/List", t);
		this.list.PrefabPath = "Cell/EquipSynthesisPopup_List_Cell";
		// The += adds to the existing subscribers of this list instead of replacing them.
		this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
		this.okBN2 = ObjectUtil.Find<UIZoomButton>("rightSpt/okBN2", t);
		if (this.okBN2 != null)
		{
			this.okBN2Listener = UIEventListener.Get(this.okBN2.gameObject);
			this.okBN2Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.composePanel = ObjectUtil.Find<Transform>("rightSpt/composePanel", t);
		this.synGroup = ObjectUtil.Find<UIGroup>("rightSpt/composePanel/synGroup", t);
		this.sysgcell2 = ObjectUtil.Find<UIGroupContents>("rightSpt/composePanel/synGroup/sysgcell2", t);
		this.sysgcell3 = ObjectUtil.Find<UIGroupContents>("rightSpt/composePanel/synGroup/sysgcell3", t);
		this.sysgcell0 = ObjectUtil.Find<UIGroupContents>("rightSpt/composePanel/synGroup/sysgcell0", t);
		this.sysgcell1 = ObjectUtil.Find<UIGroupContents>("rightSpt/composePanel/synGroup/sysgcell1", t);
		this.lineSpt = ObjectUtil.Find<UISprite>("rightSpt/composePanel/lineSpt", t);
		this.costTipTxt = ObjectUtil.Find<UILabel>("rightSpt/composePanel/costTipTxt", t);
		this.moneyIcon = ObjectUtil.Find<UISprite>("rightSpt/composePanel/moneyIcon", t);
		this.priceTxt = ObjectUtil.Find<UILabel>("rightSpt/composePanel/priceTxt", t);
		this.originPanel = ObjectUtil.Find<Transform>("rightSpt/originPanel", t);
		this.sourceList = ObjectUtil.Find<UILoopDraggablePanel>("rightSpt/originPanel/sourceList", t);
		this.sourceList.PrefabPath = "Cell/EquipSynthesisPopup_SourceList_Cell";
		// Both loop lists feed the same OnContentUpdate, so that one method handles refreshes from
		// two lists built from different cell prefabs.
		this.sourceList.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
		this.tipTxt2 = ObjectUtil.Find<UILabel>("rightSpt/originPanel/tipTxt2", t);
		this.nullTxt = ObjectUtil.Find<UILabel>("rightSpt/originPanel/nullTxt", t);
		// Right-side close button, distinct from closeBtn on the left; each gets its own listener
		// but the same handler.
		this.closeBN = ObjectUtil.Find<UIZoomButton>("rightSpt/closeBN", t);
		if (this.closeBN != null)
		{
			this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
			this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.maskSpt = ObjectUtil.Find<UIWidget>("maskSpt", t);
		// Base setup comes last, after every field has been assigned.
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		// Only the component fields are cleared; the listener fields keep their values.
		this.leftSpt = null;
		this.itemIcon = null;
		this.nameTxt = null;
		this.ownNumText = null;
		this.propertyTxt = null;
		this.descTxt = null;
		this.tipTxt = null;
		this.okBN = null;
		this.synBN = null;
		this.closeBtn = null;
		this.rightSpt = null;
		this.nameTxt1 = null;
		this.targetIcon = null;
		this.list = null;
		this.okBN2 = null;
		this.composePanel = null;
		this.synGroup = null;
		this.sysgcell2 = null;
		this.sysgcell3 = null;
		this.sysgcell0 = null;
		this.sysgcell1 = null;
		this.lineSpt = null;
		this.costTipTxt = null;
		this.moneyIcon = null;
		this.priceTxt = null;
		this.originPanel = null;
		this.sourceList = null;
		this.tipTxt2 = null;
		this.nullTxt = null;
		this.closeBN = null;
		this.maskSpt = null;
		base.OnCellDestroyed();
	}
}
