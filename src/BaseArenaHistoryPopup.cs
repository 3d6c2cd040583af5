/*
 * Builds the arena history popup view. It loads the prefab, binds title, tip, caption and number
 * labels, a background texture and a recycling list with its cell prefab, wires the close and ok
 * buttons to ButtonClickHandler, then runs base initialisation. OnCellDestroyed clears the bound
 * references.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseArenaHistoryPopup : UIBase
{
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UILabel t2;
	public UILabel t3;
	public UILabel numTxt1;
	public UITexture bgt;
	public UILabel titleTxt;
	public UILabel tipTxt;
	public UIZoomButton okBN;
	public UIEventListener okBNListener;
	public UILoopDraggablePanel list;
	public UILabel t1;
	public UILabel numTxt2;
	public UILabel upnumTxt;

	public BaseArenaHistoryPopup() : base()
	{
	}

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/ArenaHistoryPopup", viewTransform, true);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", viewTransform);
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		t2 = ObjectUtil.Find<UILabel>("t2", viewTransform);
		t3 = ObjectUtil.Find<UILabel>("t3", viewTransform);
		numTxt1 = ObjectUtil.Find<UILabel>("numTxt1", viewTransform);
		bgt = ObjectUtil.Find<UITexture>("bgt", viewTransform);
		titleTxt = ObjectUtil.Find<UILabel>("titleTxt", viewTransform);
		tipTxt = ObjectUtil.Find<UILabel>("tipTxt", viewTransform);
		okBN = ObjectUtil.Find<UIZoomButton>("okBN", viewTransform);
		// okBN and closeBN both report to the same ButtonClickHandler. A missing button leaves its
		// listener null.
		if (okBN != null)
		{
			okBNListener = UIEventListener.Get(okBN.gameObject);
			okBNListener.onClick = ButtonClickHandler;
		}
		// The list is used on the next line without a null check. If Find returns null for a
		// missing "List" child, setting PrefabPath throws.
		list = ObjectUtil.Find<UILoopDraggablePanel>("List", viewTransform);
		list.PrefabPath = "Cell/ArenaHistoryPopup_List_Cell";
		// Adds to the panel's subscribers with +=, unlike the button handlers, which are assigned
		// with =.
		list.onContentUpdate += OnContentUpdate;
		t1 = ObjectUtil.Find<UILabel>("t1", viewTransform);
		numTxt2 = ObjectUtil.Find<UILabel>("numTxt2", viewTransform);
		upnumTxt = ObjectUtil.Find<UILabel>("upnumTxt", viewTransform);
		// Runs after every lookup so the base sees bound widgets.
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		closeBN = null;
		t2 = null;
		t3 = null;
		numTxt1 = null;
		bgt = null;
		titleTxt = null;
		tipTxt = null;
		okBN = null;
		list = null;
		t1 = null;
		numTxt2 = null;
		upnumTxt = null;
		base.OnCellDestroyed();
	}
}
