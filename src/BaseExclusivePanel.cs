/*
 * Binds the parts of a panel built around an item and a hero. It includes an item list, name and
 * description labels, a slider with its label, a hero block with icon, choose and unbind buttons,
 * a five-cell hero group, and several text labels. Initialite loads the prefab, resolves each part
 * by path, routes five buttons to ButtonClickHandler and the item list to OnContentUpdate, then
 * calls the base last. OnCellDestroyed clears the component references before the base cleanup
 * runs.
 */
using UnityEngine;

public class BaseExclusivePanel : UIBase
{
	/// <summary>
	/// One of five buttons, along with lvupBN, chooseBN, unbindBN and closeBN, that share
	/// ButtonClickHandler.
	/// </summary>
	public UIZoomButton getBN;

	public UIEventListener getBNListener;

	public UILoopDraggablePanel itemList;

	public UILabel nameTxt1;

	public UILabel descTxt1;

	public UILabel descTxt2;

	public UILabel nameTxt2;

	/// <summary>
	/// Slider found at lvBar; its text label barTxt is found separately at the prefab root.
	/// </summary>
	public UISlider lvBar;

	public UIZoomButton lvupBN;

	public UIEventListener lvupBNListener;

	/// <summary>
	/// Container for heroIcon, whoIcon, chooseBN, unbindBN and heroName, which are all found under
	/// heroSpt.
	/// </summary>
	public Transform heroSpt;

	public UIHeroIcon heroIcon;

	public UISprite whoIcon;

	public UIZoomButton chooseBN;

	public UIEventListener chooseBNListener;

	public UIZoomButton unbindBN;

	public UIEventListener unbindBNListener;

	public UILabel heroName;

	public UIItemIcon itemIcon;

	/// <summary>
	/// Holds five cells, herogcell0 to herogcell4, declared out of numeric order and each bound by
	/// its own path.
	/// </summary>
	public UIGroup heroGroup;

	public UIGroupContents herogcell3;

	public UIGroupContents herogcell4;

	public UIGroupContents herogcell2;

	public UIGroupContents herogcell0;

	public UIGroupContents herogcell1;

	public UILabel barTxt;

	public UIZoomButton closeBN;

	public UIEventListener closeBNListener;

	public UILabel toTxt;

	public UILabel tipTxt;

	/// <summary>
	/// Container for the nullTxt and nullTip labels.
	/// </summary>
	public Transform descSpt;

	public UILabel nullTxt;

	public UILabel nullTip;

	public UILabel fromTxt;

	public UISprite weaponIcon;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		// A non-null assetId overrides the default prefab; the lookups below need it loaded under
		// t.
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/ExclusivePanel" : assetId, t, true);
		this.getBN = ObjectUtil.Find<UIZoomButton>("getBN", t);
		if (this.getBN != null)
		{
			this.getBNListener = UIEventListener.Get(this.getBN.gameObject);
			this.getBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
		// Set straight after lookup with no null check, so the prefab must contain itemList.
		this.itemList.PrefabPath = "Cell/ExclusivePanel_ItemList_Cell";
		// The += adds this panel's OnContentUpdate to the list's subscribers instead of replacing
		// them.
		this.itemList.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
		// These four labels sit under a Sprite node, while the later labels are at the root.
		this.nameTxt1 = ObjectUtil.Find<UILabel>("Sprite/nameTxt1", t);
		this.descTxt1 = ObjectUtil.Find<UILabel>("Sprite/descTxt1", t);
		this.descTxt2 = ObjectUtil.Find<UILabel>("Sprite/descTxt2", t);
		this.nameTxt2 = ObjectUtil.Find<UILabel>("Sprite/nameTxt2", t);
		this.lvBar = ObjectUtil.Find<UISlider>("lvBar", t);
		this.lvupBN = ObjectUtil.Find<UIZoomButton>("lvupBN", t);
		if (this.lvupBN != null)
		{
			this.lvupBNListener = UIEventListener.Get(this.lvupBN.gameObject);
			this.lvupBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.heroSpt = ObjectUtil.Find<Transform>("heroSpt", t);
		// The nodes HeroIcon and WhoIcon are capitalised in the prefab, unlike the fields.
		this.heroIcon = ObjectUtil.Find<UIHeroIcon>("heroSpt/HeroIcon", t);
		this.whoIcon = ObjectUtil.Find<UISprite>("heroSpt/WhoIcon", t);
		this.chooseBN = ObjectUtil.Find<UIZoomButton>("heroSpt/chooseBN", t);
		if (this.chooseBN != null)
		{
			this.chooseBNListener = UIEventListener.Get(this.chooseBN.gameObject);
			this.chooseBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.unbindBN = ObjectUtil.Find<UIZoomButton>("heroSpt/unbindBN", t);
		if (this.unbindBN != null)
		{
			this.unbindBNListener = UIEventListener.Get(this.unbindBN.gameObject);
			this.unbindBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.heroName = ObjectUtil.Find<UILabel>("heroSpt/heroName", t);
		// This ItemIcon is at the root of the prefab, not under heroSpt.
		this.itemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", t);
		this.heroGroup = ObjectUtil.Find<UIGroup>("heroGroup", t);
		this.herogcell3 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell3", t);
		this.herogcell4 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell4", t);
		this.herogcell2 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell2", t);
		this.herogcell0 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell0", t);
		this.herogcell1 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell1", t);
		this.barTxt = ObjectUtil.Find<UILabel>("barTxt", t);
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
		if (this.closeBN != null)
		{
			this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
			this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.toTxt = ObjectUtil.Find<UILabel>("toTxt", t);
		this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
		this.descSpt = ObjectUtil.Find<Transform>("descSpt", t);
		this.nullTxt = ObjectUtil.Find<UILabel>("descSpt/nullTxt", t);
		this.nullTip = ObjectUtil.Find<UILabel>("descSpt/nullTip", t);
		this.fromTxt = ObjectUtil.Find<UILabel>("fromTxt", t);
		this.weaponIcon = ObjectUtil.Find<UISprite>("weaponIcon", t);
		// Runs only after every field has been assigned.
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		// Only the component references are cleared; the listener fields keep their values.
		this.getBN = null;
		this.itemList = null;
		this.nameTxt1 = null;
		this.descTxt1 = null;
		this.descTxt2 = null;
		this.nameTxt2 = null;
		this.lvBar = null;
		this.lvupBN = null;
		this.heroSpt = null;
		this.heroIcon = null;
		this.whoIcon = null;
		this.chooseBN = null;
		this.unbindBN = null;
		this.heroName = null;
		this.itemIcon = null;
		this.heroGroup = null;
		this.herogcell3 = null;
		this.herogcell4 = null;
		this.herogcell2 = null;
		this.herogcell0 = null;
		this.herogcell1 = null;
		this.barTxt = null;
		this.closeBN = null;
		this.toTxt = null;
		this.tipTxt = null;
		this.descSpt = null;
		this.nullTxt = null;
		this.nullTip = null;
		this.fromTxt = null;
		this.weaponIcon = null;
		base.OnCellDestroyed();
	}
}
