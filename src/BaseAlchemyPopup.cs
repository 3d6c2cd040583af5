/*
 * Builds the alchemy popup view. It loads the prefab, binds description, tip and empty-state
 * labels, a task icon and the two numbers under showSpt, wires three buttons to ButtonClickHandler
 * and a recycling list to OnContentUpdate, then runs base initialisation. The class has no
 * OnCellDestroyed override, so cell teardown is left to UIBase.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseAlchemyPopup : UIBase
{
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UIZoomButton useBN1;
	public UIEventListener useBN1Listener;
	public UILabel descTxt;
	public UILabel tipTxt;
	public UIZoomButton useBN2;
	public UIEventListener useBN2Listener;
	public Transform bottomSpt;
	public UISprite taskIcon;
	public UILoopDraggablePanel list;
	public UILabel nullTxt;
	public Transform showSpt;
	public UILabel numTxt2;
	public UILabel numTxt1;

	public BaseAlchemyPopup() : base()
	{
	}

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/AlchemyPopup", viewTransform, true);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", viewTransform);
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		// useBN1 and useBN2 both report to the same ButtonClickHandler as closeBN. A missing
		// button leaves its listener null.
		useBN1 = ObjectUtil.Find<UIZoomButton>("useBN1", viewTransform);
		if (useBN1 != null)
		{
			useBN1Listener = UIEventListener.Get(useBN1.gameObject);
			useBN1Listener.onClick = ButtonClickHandler;
		}
		descTxt = ObjectUtil.Find<UILabel>("descTxt", viewTransform);
		tipTxt = ObjectUtil.Find<UILabel>("tipTxt", viewTransform);
		useBN2 = ObjectUtil.Find<UIZoomButton>("useBN2", viewTransform);
		if (useBN2 != null)
		{
			useBN2Listener = UIEventListener.Get(useBN2.gameObject);
			useBN2Listener.onClick = ButtonClickHandler;
		}
		bottomSpt = ObjectUtil.Find<Transform>("bottomSpt", viewTransform);
		taskIcon = ObjectUtil.Find<UISprite>("taskIcon", viewTransform);
		// The list is looked up as "List" with a capital L and used at once without a null check,
		// so the prefab must provide that child.
		list = ObjectUtil.Find<UILoopDraggablePanel>("List", viewTransform);
		// The cell prefab path is set before the update handler is added with +=.
		list.PrefabPath = "Cell/AlchemyPopup_List_Cell";
		list.onContentUpdate += OnContentUpdate;
		nullTxt = ObjectUtil.Find<UILabel>("nullTxt", viewTransform);
		showSpt = ObjectUtil.Find<Transform>("showSpt", viewTransform);
		// numTxt2 and numTxt1 are nested under showSpt, so deactivating showSpt's game object
		// hides both.
		numTxt2 = ObjectUtil.Find<UILabel>("showSpt/numTxt2", viewTransform);
		numTxt1 = ObjectUtil.Find<UILabel>("showSpt/numTxt1", viewTransform);
		base.Initialite(buttonType, tips);
	}
}
