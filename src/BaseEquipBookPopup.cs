/*
 * Wires an equipment-book popup: it loads a prefab and looks up a tab group with fourteen tab
 * cells, a title, a scrolling list with an empty-state label, a page bar, and left, right and
 * close buttons, then binds them to handlers. Initialite must run first so the fields are filled,
 * and OnCellDestroyed later drops those references before deferring to the base class. The three
 * buttons share one click handler, and the list reports cell refreshes through OnContentUpdate.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseEquipBookPopup : UIBase
{
	/// <summary>
	/// Parent of the fourteen tab cells below, found at path bnGroup.
	/// </summary>
	public UIGroup bnGroup;
	/// <summary>
	/// Tab cells bngcell0 to bngcell13 are declared out of numeric order, but each is bound by its
	/// own path, so the order here does not matter.
	/// </summary>
	public TabRender bngcell9;
	public TabRender bngcell8;
	public TabRender bngcell7;
	public TabRender bngcell10;
	public TabRender bngcell13;
	public TabRender bngcell12;
	public TabRender bngcell11;
	public TabRender bngcell2;
	public TabRender bngcell1;
	public TabRender bngcell0;
	public TabRender bngcell3;
	public TabRender bngcell6;
	public TabRender bngcell5;
	public TabRender bngcell4;
	public UILabel titleTxt;
	/// <summary>
	/// Recycling list whose cells are created from the prefab path set in Initialite.
	/// </summary>
	public UILoopDraggablePanel list;
	public UILabel nullTxt;
	public UIPageNumTag pageBar;
	public UIZoomButton rightBN;
	public UIEventListener rightBNListener;
	public UIZoomButton leftBN;
	public UIEventListener leftBNListener;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		// A non-null assetId overrides the default prefab path. The lookups below are relative to
		// t, so the prefab must be loaded before them.
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/EquipBookPopup" : assetId, t, true);
		this.bnGroup = ObjectUtil.Find<UIGroup>("bnGroup", t);
		this.bngcell9 = ObjectUtil.Find<TabRender>("bnGroup/bngcell9", t);
		this.bngcell8 = ObjectUtil.Find<TabRender>("bnGroup/bngcell8", t);
		this.bngcell7 = ObjectUtil.Find<TabRender>("bnGroup/bngcell7", t);
		this.bngcell10 = ObjectUtil.Find<TabRender>("bnGroup/bngcell10", t);
		this.bngcell13 = ObjectUtil.Find<TabRender>("bnGroup/bngcell13", t);
		this.bngcell12 = ObjectUtil.Find<TabRender>("bnGroup/bngcell12", t);
		this.bngcell11 = ObjectUtil.Find<TabRender>("bnGroup/bngcell11", t);
		this.bngcell2 = ObjectUtil.Find<TabRender>("bnGroup/bngcell2", t);
		this.bngcell1 = ObjectUtil.Find<TabRender>("bnGroup/bngcell1", t);
		this.bngcell0 = ObjectUtil.Find<TabRender>("bnGroup/bngcell0", t);
		this.bngcell3 = ObjectUtil.Find<TabRender>("bnGroup/bngcell3", t);
		this.bngcell6 = ObjectUtil.Find<TabRender>("bnGroup/bngcell6", t);
		this.bngcell5 = ObjectUtil.Find<TabRender>("bnGroup/bngcell5", t);
		this.bngcell4 = ObjectUtil.Find<TabRender>("bnGroup/bngcell4", t);
		this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		this.list = ObjectUtil.Find<UILoopDraggablePanel>("List", t);
		// Set right after the lookup with no null check, so the prefab must contain a List node;
		// recycled cells are built from this prefab.
		this.list.PrefabPath = "Cell/EquipBookPopup_List_Cell";
		// The += adds this popup's OnContentUpdate to the list's subscribers rather than replacing
		// them.
		this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
		this.nullTxt = ObjectUtil.Find<UILabel>("nullTxt", t);
		this.pageBar = ObjectUtil.Find<UIPageNumTag>("pageBar", t);
		this.rightBN = ObjectUtil.Find<UIZoomButton>("rightBN", t);
		// A button absent from the prefab is skipped, and its listener field stays null.
		if (this.rightBN != null)
		{
			this.rightBNListener = UIEventListener.Get(this.rightBN.gameObject);
			// Plain assignment replaces any earlier onClick on that object. rightBN, leftBN and
			// closeBN all go to the same ButtonClickHandler, which receives the clicked object.
			this.rightBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.leftBN = ObjectUtil.Find<UIZoomButton>("leftBN", t);
		if (this.leftBN != null)
		{
			this.leftBNListener = UIEventListener.Get(this.leftBN.gameObject);
			this.leftBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		// The close button sits under a Sprite node, not at the prefab root.
		this.closeBN = ObjectUtil.Find<UIZoomButton>("Sprite/closeBN", t);
		if (this.closeBN != null)
		{
			this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
			this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		// Base setup runs only after every field above has been assigned.
		base.Initialite(buttonType, tips);
	}
	protected override void OnCellDestroyed()
	{
		// Only the component references are cleared here; the listener fields keep their values.
		this.bnGroup = null;
		this.bngcell9 = null;
		this.bngcell8 = null;
		this.bngcell7 = null;
		this.bngcell10 = null;
		this.bngcell13 = null;
		this.bngcell12 = null;
		this.bngcell11 = null;
		this.bngcell2 = null;
		this.bngcell1 = null;
		this.bngcell0 = null;
		this.bngcell3 = null;
		this.bngcell6 = null;
		this.bngcell5 = null;
		this.bngcell4 = null;
		this.titleTxt = null;
		this.list = null;
		this.nullTxt = null;
		this.pageBar = null;
		this.rightBN = null;
		this.leftBN = null;
		this.closeBN = null;
		base.OnCellDestroyed();
	}
}
