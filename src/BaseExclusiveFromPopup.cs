/*
 * Sets up a popup with a target item icon, name, count, tip and empty-state labels, a loop list of
 * entries, and ok and close buttons. Initialite loads the prefab, finds each part at the prefab
 * root, and sends both buttons' clicks to one handler. OnCellDestroyed clears the references and
 * then calls the base.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseExclusiveFromPopup : UIBase
{
	public UILoopDraggablePanel list;

	public UILabel nameTxt1;

	public UILabel tipTxt;

	public UIZoomButton okBN2;

	public UIEventListener okBN2Listener;

	public UIZoomButton closeBN;

	public UIEventListener closeBNListener;

	public UILabel numTxt;

	public UILabel nullTxt;

	public UIItemIcon targetIcon;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/ExclusiveFromPopup" : assetId, t, true);
		// Dereferenced right away to set PrefabPath, so the prefab must have a List node.
		this.list = ObjectUtil.Find<UILoopDraggablePanel>("List", t);
		this.list.PrefabPath = "Cell/ExclusiveFromPopup_List_Cell";
		// The += adds this popup's OnContentUpdate to the list's subscribers.
		this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
		this.nameTxt1 = ObjectUtil.Find<UILabel>("nameTxt1", t);
		this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
		this.okBN2 = ObjectUtil.Find<UIZoomButton>("okBN2", t);
		// A missing button is skipped, and its listener field stays null.
		if (this.okBN2 != null)
		{
			this.okBN2Listener = UIEventListener.Get(this.okBN2.gameObject);
			// okBN2 and closeBN both route to ButtonClickHandler, which receives the clicked
			// object.
			this.okBN2Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
		if (this.closeBN != null)
		{
			this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
			this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.numTxt = ObjectUtil.Find<UILabel>("numTxt", t);
		this.nullTxt = ObjectUtil.Find<UILabel>("nullTxt", t);
		this.targetIcon = ObjectUtil.Find<UIItemIcon>("targetIcon", t);
		// Base setup runs after every field is found.
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		this.list = null;
		this.nameTxt1 = null;
		this.tipTxt = null;
		this.okBN2 = null;
		this.closeBN = null;
		this.numTxt = null;
		this.nullTxt = null;
		this.targetIcon = null;
		base.OnCellDestroyed();
	}
}
