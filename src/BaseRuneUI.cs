/// <summary>
/// Binds a rune screen from its prefab. It has a rune list on the right and, on the left, a title,
/// a three-slot group, hero and who icons and three buttons, plus a tooltip panel, a rule button
/// and a close button. Initialite sets the list's cell prefab and content callback and sends every
/// button it finds to ButtonClickHandler. OnCellDestroyed clears the fields before the base
/// cleanup.
/// </summary>
public class BaseRuneUI : UIBase {
	public UnityEngine.Transform content;
		public UILoopDraggablePanel list;
		public UILabel titleText;
		public UIGroup heroRuneGroup;
			public UIItemIcon icon;
			public UIItemIcon icon1;
			public UIItemIcon icon2;
		public UIZoomButton smeltBn;
		public UIEventListener smeltBnListener;
		public UIZoomButton offBn;
		public UIEventListener offBnListener;
		public UIZoomButton heroButton;
		public UIEventListener heroButtonListener;
		public UIHeroIcon heroIcon;
		public UISprite whoIcon;
	public UIPanel tooltip;
	public UIZoomButton ruleBN;
	public UIEventListener ruleBNListener;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/RuneUI"), cacheTransform, true);
		content = ObjectUtil.Find<UnityEngine.Transform>("content", cacheTransform);
			// The child is named List while the field is list; Icon, HeroIcon, WhoIcon and Tooltip
			// differ from their fields in the same way. The lookup goes by the path string alone.
			// list is used with no null check.
			list = ObjectUtil.Find<UILoopDraggablePanel>("content/RightContent/List", cacheTransform);
				list.PrefabPath = "Cell/RuneUI_List_Cell";
				list.onContentUpdate += OnContentUpdate;
			titleText = ObjectUtil.Find<UILabel>("content/LeftContent/titleText", cacheTransform);
			heroRuneGroup = ObjectUtil.Find<UIGroup>("content/LeftContent/heroRuneGroup", cacheTransform);
				// Slot numbering runs in reverse: icon reads positiongcell2, icon1 reads
				// positiongcell1 and icon2 reads positiongcell0, so icon2 is the cell numbered 0.
				icon = ObjectUtil.Find<UIItemIcon>("content/LeftContent/heroRuneGroup/positiongcell2/Icon", cacheTransform);
				icon1 = ObjectUtil.Find<UIItemIcon>("content/LeftContent/heroRuneGroup/positiongcell1/Icon", cacheTransform);
				icon2 = ObjectUtil.Find<UIItemIcon>("content/LeftContent/heroRuneGroup/positiongcell0/Icon", cacheTransform);
			smeltBn = ObjectUtil.Find<UIZoomButton>("content/LeftContent/smeltBn", cacheTransform);
			if (smeltBn != null)
			{
				smeltBnListener = UIEventListener.Get(smeltBn.gameObject);
				smeltBnListener.onClick = ButtonClickHandler;
			}
			offBn = ObjectUtil.Find<UIZoomButton>("content/LeftContent/offBn", cacheTransform);
			if (offBn != null)
			{
				offBnListener = UIEventListener.Get(offBn.gameObject);
				offBnListener.onClick = ButtonClickHandler;
			}
			heroButton = ObjectUtil.Find<UIZoomButton>("content/LeftContent/heroButton", cacheTransform);
			if (heroButton != null)
			{
				heroButtonListener = UIEventListener.Get(heroButton.gameObject);
				heroButtonListener.onClick = ButtonClickHandler;
			}
			heroIcon = ObjectUtil.Find<UIHeroIcon>("content/LeftContent/HeroIcon", cacheTransform);
			whoIcon = ObjectUtil.Find<UISprite>("content/LeftContent/WhoIcon", cacheTransform);
		tooltip = ObjectUtil.Find<UIPanel>("content/Tooltip", cacheTransform);
		ruleBN = ObjectUtil.Find<UIZoomButton>("content/ruleBN", cacheTransform);
		if (ruleBN != null)
		{
			ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
			ruleBNListener.onClick = ButtonClickHandler;
		}
		// closeBN is a direct child of the root, outside content, unlike ruleBN.
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", cacheTransform);
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Clears fields in the same grouping as the lookups before the base cleanup.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		content = null;
			list = null;
			titleText = null;
			heroRuneGroup = null;
				icon = null;
				icon1 = null;
				icon2 = null;
			smeltBn = null;
			offBn = null;
			heroButton = null;
			heroIcon = null;
			whoIcon = null;
		tooltip = null;
		ruleBN = null;
		closeBN = null;
		base.OnCellDestroyed();
	}
}
