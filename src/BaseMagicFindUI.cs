/*
 * Loads the MagicFindUI prefab, or the one named by assetId, and binds its labels, sprites, item
 * icons, slider, buttons and two loop panels to public fields by child path. Found buttons route
 * clicks to the shared ButtonClickHandler. Both loop panels are given a cell prefab path and
 * report content updates to OnContentUpdate. Initialite must finish assigning fields before the
 * base initializer runs. OnCellDestroyed releases them in declaration order, before the base
 * cleanup.
 */
using UnityEngine;

public class BaseMagicFindUI : UIBase
{
	public UILabel titleTable;
	public UILabel remainTime;
	public UILabel limitTime;
	public UILabel title1;
	public UILabel title2;
	public UIZoomButton tipsBN;
	public UIEventListener tipsBNListener;
	public UILoopDraggablePanel awardList;
	public UISlider progress;
	public UILabel percent;
	public UISprite awardFlag1;
	public UILabel awardTable1;
	public UIItemIcon icon1;
	public UISprite awardFlag2;
	public UILabel awardTable2;
	public UIItemIcon icon2;
	public UISprite awardFlag3;
	public UILabel awardTable3;
	public UIItemIcon icon3;
	public UISprite awardFlag4;
	public UILabel awardTable4;
	public UIItemIcon icon4;
	public UILabel title3;
	public UISprite prop;
	public UILabel title4;
	public UIZoomButton fightType1;
	public UIEventListener fightType1Listener;
	public UIZoomButton fightType10;
	public UIEventListener fightType10Listener;
	public UIZoomButton radioBtn;
	public UIEventListener radioBtnListener;
	public UILabel title6;
	public UILabel title7;
	public UISprite selectedFlag;
	public UILabel title5;
	public UILoopDraggablePanel noteList;
	public UIPanel tooltip;
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;


	protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		Transform t = this.transform;

		// Only a null assetId selects the default path. The lookups that follow search under t, so
		// they run after this call.
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/MagicFindUI", t, true);

		titleTable = ObjectUtil.Find<UILabel>("content/Bg/titleTable", t);

		remainTime = ObjectUtil.Find<UILabel>("content/remainTime", t);

		limitTime = ObjectUtil.Find<UILabel>("content/limitTime", t);

		title1 = ObjectUtil.Find<UILabel>("content/title1", t);

		title2 = ObjectUtil.Find<UILabel>("content/title2", t);

		tipsBN = ObjectUtil.Find<UIZoomButton>("content/tipsBN", t);
		if (tipsBN != null)
		{
			tipsBNListener = UIEventListener.Get(tipsBN.gameObject);
			tipsBNListener.onClick = ButtonClickHandler;
		}

		awardList = ObjectUtil.Find<UILoopDraggablePanel>("content/awardList", t);
		// Unlike the buttons, this panel has no null check, so the prefab must hold
		// content/awardList or Initialite throws here. The cell prefab path is set before the
		// update handler is attached.
		awardList.PrefabPath = "Cell/MagicFindUI_AwardList_Cell";
		// The += subscription keeps any other listeners on the panel. noteList subscribes this
		// same OnContentUpdate, so the handler receives updates from both lists.
		awardList.onContentUpdate += OnContentUpdate;

		progress = ObjectUtil.Find<UISlider>("content/progress", t);

		percent = ObjectUtil.Find<UILabel>("content/progress/percent", t);

		// The four award boxes repeat one layout of a flag sprite, a label and an item icon. They
		// are numbered 1 to 4 in both the child path and the field name, with the icon child
		// spelled IconN.
		awardFlag1 = ObjectUtil.Find<UISprite>("content/awardBox1/awardFlag1", t);

		awardTable1 = ObjectUtil.Find<UILabel>("content/awardBox1/awardTable1", t);

		icon1 = ObjectUtil.Find<UIItemIcon>("content/awardBox1/Icon1", t);

		awardFlag2 = ObjectUtil.Find<UISprite>("content/awardBox2/awardFlag2", t);

		awardTable2 = ObjectUtil.Find<UILabel>("content/awardBox2/awardTable2", t);

		icon2 = ObjectUtil.Find<UIItemIcon>("content/awardBox2/Icon2", t);

		awardFlag3 = ObjectUtil.Find<UISprite>("content/awardBox3/awardFlag3", t);

		awardTable3 = ObjectUtil.Find<UILabel>("content/awardBox3/awardTable3", t);

		icon3 = ObjectUtil.Find<UIItemIcon>("content/awardBox3/Icon3", t);

		awardFlag4 = ObjectUtil.Find<UISprite>("content/awardBox4/awardFlag4", t);

		awardTable4 = ObjectUtil.Find<UILabel>("content/awardBox4/awardTable4", t);

		icon4 = ObjectUtil.Find<UIItemIcon>("content/awardBox4/Icon4", t);

		title3 = ObjectUtil.Find<UILabel>("content/bottom/title3", t);

		prop = ObjectUtil.Find<UISprite>("content/bottom/prop", t);

		title4 = ObjectUtil.Find<UILabel>("content/bottom/title4", t);

		// fightType1 and fightType10 reach the same handler as every other button, so only their
		// GameObjects set them apart there.
		fightType1 = ObjectUtil.Find<UIZoomButton>("content/bottom/fightType1", t);
		if (fightType1 != null)
		{
			fightType1Listener = UIEventListener.Get(fightType1.gameObject);
			fightType1Listener.onClick = ButtonClickHandler;
		}

		fightType10 = ObjectUtil.Find<UIZoomButton>("content/bottom/fightType10", t);
		if (fightType10 != null)
		{
			fightType10Listener = UIEventListener.Get(fightType10.gameObject);
			fightType10Listener.onClick = ButtonClickHandler;
		}

		radioBtn = ObjectUtil.Find<UIZoomButton>("content/bottom/radioBtn", t);
		if (radioBtn != null)
		{
			radioBtnListener = UIEventListener.Get(radioBtn.gameObject);
			radioBtnListener.onClick = ButtonClickHandler;
		}

		title6 = ObjectUtil.Find<UILabel>("content/bottom/title6", t);

		title7 = ObjectUtil.Find<UILabel>("content/bottom/title7", t);

		selectedFlag = ObjectUtil.Find<UISprite>("content/bottom/selectedFlag", t);

		title5 = ObjectUtil.Find<UILabel>("content/bottom/title5", t);

		noteList = ObjectUtil.Find<UILoopDraggablePanel>("content/bottom/noteList", t);
		// The same rule applies as for awardList: there is no null check, so
		// content/bottom/noteList must exist. This panel has its own cell prefab.
		noteList.PrefabPath = "Cell/MagicFindUI_NoteList_Cell";
		noteList.onContentUpdate += OnContentUpdate;

		// tooltip is only looked up here and gets no wiring.
		tooltip = ObjectUtil.Find<UIPanel>("content/Tooltip", t);

		closeBtn = ObjectUtil.Find<UIZoomButton>("content/CloseBtn", t);
		if (closeBtn != null)
		{
			closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			closeBtnListener.onClick = ButtonClickHandler;
		}

		// The base initializer runs last, after every field in this class is assigned.
		base.Initialite(buttonType, tips);

	}

	/// <summary>
	/// Drops the references found in Initialite, then calls the base cleanup last.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		titleTable = null;

		remainTime = null;

		limitTime = null;

		title1 = null;

		title2 = null;

		tipsBN = null;

		awardList = null;

		progress = null;

		percent = null;

		awardFlag1 = null;

		awardTable1 = null;

		icon1 = null;

		awardFlag2 = null;

		awardTable2 = null;

		icon2 = null;

		awardFlag3 = null;

		awardTable3 = null;

		icon3 = null;

		awardFlag4 = null;

		awardTable4 = null;

		icon4 = null;

		title3 = null;

		prop = null;

		title4 = null;

		fightType1 = null;

		fightType10 = null;

		radioBtn = null;

		title6 = null;

		title7 = null;

		selectedFlag = null;

		title5 = null;

		noteList = null;

		tooltip = null;

		closeBtn = null;

		base.OnCellDestroyed();
	}
}
