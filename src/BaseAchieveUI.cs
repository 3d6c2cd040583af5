/*
 * Builds the achievement screen view on top of UIBase. Initialite loads the prefab, looks up each
 * named child by its path under this transform into a public field, hooks the three recycling
 * lists to the shared OnContentUpdate and the two buttons to ButtonClickHandler, and only then
 * runs base initialisation. OnCellDestroyed sets every field filled by ObjectUtil.Find back to
 * null before the base teardown runs, so those fields read null afterwards.
 */
using UnityEngine;

public class BaseAchieveUI : UIBase
{
	public UILabel title;
	public UILabel shopTxt;
	/// <summary>
	/// The hasNew sprites sit directly under "Sprite". Each is bound by its own path, so their
	/// declaration order (2, 1, 3, 4, 5) has no effect on which object a field receives.
	/// </summary>
	public UISprite hasNew2;
	public UISprite hasNew1;
	public UISprite hasNew3;
	public UISprite hasNew4;
	public UISprite hasNew5;
	/// <summary>
	/// Tab group whose six TabRender children, cell0 to cell5, are each bound by their own path
	/// under "Sprite/optionTab".
	/// </summary>
	public UIGroup optionTab;
	public TabRender cell0;
	public TabRender cell1;
	public TabRender cell2;
	public TabRender cell3;
	public TabRender cell4;
	public TabRender cell5;
	/// <summary>
	/// Root of the progress section. The total slider and the five numbered sliders sit under its
	/// progressDetail child, and each label is nested under the slider it belongs to.
	/// </summary>
	public UIWidget progressContainer;
	public UISlider totalProgress;
	public UILabel totalLabel;
	public UILabel totalPercent;
	public UISlider progress1;
	public UILabel progressLabel1;
	public UISlider progress2;
	public UILabel progressLabel2;
	public UISlider progress3;
	public UILabel progressLabel3;
	public UISlider progress4;
	public UILabel progressLabel4;
	public UISlider progress5;
	public UILabel progressLabel5;
	/// <summary>
	/// Recycling list of recent achievements. Initialite sets its cell prefab path and its update
	/// callback.
	/// </summary>
	public UILoopDraggablePanel recentAchieveList;
	public UILabel title2;
	public UIWidget rewardContainer;
	public UISlider currentProgress;
	public UILabel currentLabel;
	public UIGroup awards;
	/// <summary>
	/// Each award cell is paired with the ItemIcon beneath it by path: itemIcon is under
	/// awardgcell2, itemIcon1 under awardgcell1 and itemIcon2 under awardgcell0. The number
	/// suffixes of the icon and cell fields therefore do not match.
	/// </summary>
	public UIEventListener awardgcell2;
	public UIItemIcon itemIcon;
	public UIEventListener awardgcell1;
	public UIItemIcon itemIcon1;
	public UIEventListener awardgcell0;
	public UIItemIcon itemIcon2;
	public UIZoomButton receiveBN;
	/// <summary>
	/// Listener component on receiveBN's game object. It stays null when the prefab has no
	/// receiveBN.
	/// </summary>
	public UIEventListener receiveBNListener;
	/// <summary>
	/// Holds the achievement list, the detail list and the achieveTitle header block.
	/// </summary>
	public Transform achieveContainer;
	public UILoopDraggablePanel achievementList;
	public UILoopDraggablePanel achieveDetailList;
	public UIWidget achieveTitle;
	public UISprite bg;
	public UISprite isNew;
	public UILabel achieveTitleDesc;
	public UILabel achieveTitleName;
	public UISprite icon2;
	public UISprite icon1;
	public UISprite quality;
	public UILabel finishNum;
	public UILabel title3;
	public UILabel title4;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;

	public BaseAchieveUI() : base()
	{
	}

	/// <summary>
	/// Every lookup runs after LoadUIPrefab, so the paths resolve against the freshly loaded
	/// hierarchy under this transform. base.Initialite is called last, so all fields are already
	/// bound when base setup runs.
	/// </summary>
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		// A non-null assetId replaces the built-in path. When assetId is null,
		// "UI/UIPrefabs/AchieveUI" is loaded.
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/AchieveUI", viewTransform, true);
		title = ObjectUtil.Find<UILabel>("Sprite/title", viewTransform);
		shopTxt = ObjectUtil.Find<UILabel>("Sprite/ShopTxt", viewTransform);
		hasNew2 = ObjectUtil.Find<UISprite>("Sprite/hasNew2", viewTransform);
		hasNew1 = ObjectUtil.Find<UISprite>("Sprite/hasNew1", viewTransform);
		hasNew3 = ObjectUtil.Find<UISprite>("Sprite/hasNew3", viewTransform);
		hasNew4 = ObjectUtil.Find<UISprite>("Sprite/hasNew4", viewTransform);
		hasNew5 = ObjectUtil.Find<UISprite>("Sprite/hasNew5", viewTransform);
		optionTab = ObjectUtil.Find<UIGroup>("Sprite/optionTab", viewTransform);
		cell0 = ObjectUtil.Find<TabRender>("Sprite/optionTab/cell0", viewTransform);
		cell1 = ObjectUtil.Find<TabRender>("Sprite/optionTab/cell1", viewTransform);
		cell2 = ObjectUtil.Find<TabRender>("Sprite/optionTab/cell2", viewTransform);
		cell3 = ObjectUtil.Find<TabRender>("Sprite/optionTab/cell3", viewTransform);
		cell4 = ObjectUtil.Find<TabRender>("Sprite/optionTab/cell4", viewTransform);
		cell5 = ObjectUtil.Find<TabRender>("Sprite/optionTab/cell5", viewTransform);
		progressContainer = ObjectUtil.Find<UIWidget>("Sprite/progressContainer", viewTransform);
		totalProgress = ObjectUtil.Find<UISlider>("Sprite/progressContainer/progressDetail/totalProgress", viewTransform);
		totalLabel = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/totalProgress/totalLabel", viewTransform);
		totalPercent = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/totalProgress/totalPercent", viewTransform);
		progress1 = ObjectUtil.Find<UISlider>("Sprite/progressContainer/progressDetail/progress1", viewTransform);
		progressLabel1 = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/progress1/progressLabel1", viewTransform);
		progress2 = ObjectUtil.Find<UISlider>("Sprite/progressContainer/progressDetail/progress2", viewTransform);
		progressLabel2 = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/progress2/progressLabel2", viewTransform);
		progress3 = ObjectUtil.Find<UISlider>("Sprite/progressContainer/progressDetail/progress3", viewTransform);
		progressLabel3 = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/progress3/progressLabel3", viewTransform);
		progress4 = ObjectUtil.Find<UISlider>("Sprite/progressContainer/progressDetail/progress4", viewTransform);
		progressLabel4 = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/progress4/progressLabel4", viewTransform);
		progress5 = ObjectUtil.Find<UISlider>("Sprite/progressContainer/progressDetail/progress5", viewTransform);
		progressLabel5 = ObjectUtil.Find<UILabel>("Sprite/progressContainer/progressDetail/progress5/progressLabel5", viewTransform);
		// The panel is used on the next line without a null check. If Find returns null for a
		// missing path, setting PrefabPath throws.
		recentAchieveList = ObjectUtil.Find<UILoopDraggablePanel>("Sprite/progressContainer/achieveContainer/recentAchieveList", viewTransform);
		recentAchieveList.PrefabPath = "Cell/AchieveUI_RecentAchieveList_Cell";
		// The += adds OnContentUpdate to the panel's existing subscribers, whereas the button
		// click handlers below are assigned with =, which replaces any previous handler.
		recentAchieveList.onContentUpdate += OnContentUpdate;
		title2 = ObjectUtil.Find<UILabel>("Sprite/progressContainer/title2", viewTransform);
		rewardContainer = ObjectUtil.Find<UIWidget>("Sprite/rewardContainer", viewTransform);
		currentProgress = ObjectUtil.Find<UISlider>("Sprite/rewardContainer/currentProgress", viewTransform);
		currentLabel = ObjectUtil.Find<UILabel>("Sprite/rewardContainer/currentProgress/currentLabel", viewTransform);
		awards = ObjectUtil.Find<UIGroup>("Sprite/rewardContainer/awards", viewTransform);
		awardgcell2 = ObjectUtil.Find<UIEventListener>("Sprite/rewardContainer/awards/awardgcell2", viewTransform);
		itemIcon = ObjectUtil.Find<UIItemIcon>("Sprite/rewardContainer/awards/awardgcell2/ItemIcon", viewTransform);
		awardgcell1 = ObjectUtil.Find<UIEventListener>("Sprite/rewardContainer/awards/awardgcell1", viewTransform);
		itemIcon1 = ObjectUtil.Find<UIItemIcon>("Sprite/rewardContainer/awards/awardgcell1/ItemIcon", viewTransform);
		awardgcell0 = ObjectUtil.Find<UIEventListener>("Sprite/rewardContainer/awards/awardgcell0", viewTransform);
		itemIcon2 = ObjectUtil.Find<UIItemIcon>("Sprite/rewardContainer/awards/awardgcell0/ItemIcon", viewTransform);
		receiveBN = ObjectUtil.Find<UIZoomButton>("Sprite/rewardContainer/receiveBN", viewTransform);
		// The button is optional. When it is absent, no listener is fetched and receiveBNListener
		// stays null.
		if (receiveBN != null)
		{
			// UIEventListener.Get returns the listener on that game object and adds one if none
			// exists.
			receiveBNListener = UIEventListener.Get(receiveBN.gameObject);
			receiveBNListener.onClick = ButtonClickHandler;
		}
		achieveContainer = ObjectUtil.Find<Transform>("Sprite/achieveContainer", viewTransform);
		achievementList = ObjectUtil.Find<UILoopDraggablePanel>("Sprite/achieveContainer/achievementList", viewTransform);
		achievementList.PrefabPath = "Cell/AchieveUI_AchievementList_Cell";
		// All three list panels feed the same OnContentUpdate, so that handler receives updates
		// from each of them.
		achievementList.onContentUpdate += OnContentUpdate;
		achieveDetailList = ObjectUtil.Find<UILoopDraggablePanel>("Sprite/achieveContainer/achieveDetailList", viewTransform);
		achieveDetailList.PrefabPath = "Cell/AchieveUI_AchieveDetailList_Cell";
		achieveDetailList.onContentUpdate += OnContentUpdate;
		// Header block of the achievement section: background, new marker, name, description, two
		// icons, quality frame and finished count.
		achieveTitle = ObjectUtil.Find<UIWidget>("Sprite/achieveContainer/achieveTitle", viewTransform);
		bg = ObjectUtil.Find<UISprite>("Sprite/achieveContainer/achieveTitle/bg", viewTransform);
		isNew = ObjectUtil.Find<UISprite>("Sprite/achieveContainer/achieveTitle/isNew", viewTransform);
		achieveTitleDesc = ObjectUtil.Find<UILabel>("Sprite/achieveContainer/achieveTitle/achieveTitleDesc", viewTransform);
		achieveTitleName = ObjectUtil.Find<UILabel>("Sprite/achieveContainer/achieveTitle/achieveTitleName", viewTransform);
		icon2 = ObjectUtil.Find<UISprite>("Sprite/achieveContainer/achieveTitle/Icon2", viewTransform);
		icon1 = ObjectUtil.Find<UISprite>("Sprite/achieveContainer/achieveTitle/Icon1", viewTransform);
		quality = ObjectUtil.Find<UISprite>("Sprite/achieveContainer/achieveTitle/Quality", viewTransform);
		finishNum = ObjectUtil.Find<UILabel>("Sprite/achieveContainer/achieveTitle/finishNum", viewTransform);
		// title3 and title4 sit directly under "Sprite", outside the progress, reward and
		// achievement containers.
		title3 = ObjectUtil.Find<UILabel>("Sprite/title3", viewTransform);
		title4 = ObjectUtil.Find<UILabel>("Sprite/title4", viewTransform);
		closeBN = ObjectUtil.Find<UIZoomButton>("Sprite/closeBN", viewTransform);
		// Same optional-button pattern as receiveBN. A missing closeBN leaves closeBNListener
		// null.
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		// Runs after every lookup, so the base sees the bound widgets.
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Clears the references bound in Initialite, then lets the base finish its own teardown last.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		title = null;
		shopTxt = null;
		hasNew2 = null;
		hasNew1 = null;
		hasNew3 = null;
		hasNew4 = null;
		hasNew5 = null;
		optionTab = null;
		cell0 = null;
		cell1 = null;
		cell2 = null;
		cell3 = null;
		cell4 = null;
		cell5 = null;
		progressContainer = null;
		totalProgress = null;
		totalLabel = null;
		totalPercent = null;
		progress1 = null;
		progressLabel1 = null;
		progress2 = null;
		progressLabel2 = null;
		progress3 = null;
		progressLabel3 = null;
		progress4 = null;
		progressLabel4 = null;
		progress5 = null;
		progressLabel5 = null;
		recentAchieveList = null;
		title2 = null;
		rewardContainer = null;
		currentProgress = null;
		currentLabel = null;
		awards = null;
		awardgcell2 = null;
		itemIcon = null;
		awardgcell1 = null;
		itemIcon1 = null;
		awardgcell0 = null;
		itemIcon2 = null;
		receiveBN = null;
		achieveContainer = null;
		achievementList = null;
		achieveDetailList = null;
		achieveTitle = null;
		bg = null;
		isNew = null;
		achieveTitleDesc = null;
		achieveTitleName = null;
		icon2 = null;
		icon1 = null;
		quality = null;
		finishNum = null;
		title3 = null;
		title4 = null;
		closeBN = null;
		base.OnCellDestroyed();
	}
}
