/// <summary>
/// Binds a rune smelting screen from its prefab. The left side holds a level list and a detail box
/// with a second list; the right side holds labels, a coin display, four rune slots and a smelt
/// button. Initialite gives each loop list its own cell prefab and the shared OnContentUpdate
/// handler, and wires the smelt button to ButtonClickHandler. OnCellDestroyed clears every bound
/// field before the base cleanup.
/// </summary>
public class BaseRuneSmelt : UIBase {
	public UnityEngine.Transform content;
		public UILoopDraggablePanel levelList;
		public UIWidget runeDetailBox;
			public UILoopDraggablePanel runeList;
			public UIWidget runeDetail;
				public UILabel levelName;
				public UISprite bg;
		public UILabel title;
		public UILabel desc;
		public UILabel coinValue;
		public UILabel coinLabel;
		public UISprite shadow;
		public UnityEngine.BoxCollider runeBox3;
			public UIItemIcon runeBoxIcon3;
		public UnityEngine.BoxCollider runeBox2;
			public UIItemIcon runeBoxIcon2;
		public UnityEngine.BoxCollider runeBox1;
			public UIItemIcon runeBoxIcon1;
		public UISprite smeltBg2;
		public UISprite smeltBg3;
		public UIZoomButton smeltBn;
		public UIEventListener smeltBnListener;
		public UnityEngine.BoxCollider runeBox;
			public UIItemIcon runeBoxIcon;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/RuneSmelt"), cacheTransform, true);
		content = ObjectUtil.Find<UnityEngine.Transform>("content", cacheTransform);
			// content has its own field, but its children are still looked up from cacheTransform
			// by full path. Those paths pass through LeftContent or RightContent, which have no
			// fields of their own.
			levelList = ObjectUtil.Find<UILoopDraggablePanel>("content/LeftContent/levelList", cacheTransform);
				// levelList and runeList are used right after lookup with no null check, so a null
				// result throws here. Both feed the same OnContentUpdate handler.
				levelList.PrefabPath = "Cell/RuneSmelt_LevelList_Cell";
				levelList.onContentUpdate += OnContentUpdate;
			runeDetailBox = ObjectUtil.Find<UIWidget>("content/LeftContent/runeDetailBox", cacheTransform);
				runeList = ObjectUtil.Find<UILoopDraggablePanel>("content/LeftContent/runeDetailBox/runeList", cacheTransform);
					runeList.PrefabPath = "Cell/RuneSmelt_RuneList_Cell";
					runeList.onContentUpdate += OnContentUpdate;
				runeDetail = ObjectUtil.Find<UIWidget>("content/LeftContent/runeDetailBox/runeDetail", cacheTransform);
					levelName = ObjectUtil.Find<UILabel>("content/LeftContent/runeDetailBox/runeDetail/levelName", cacheTransform);
					bg = ObjectUtil.Find<UISprite>("content/LeftContent/runeDetailBox/runeDetail/bg", cacheTransform);
		title = ObjectUtil.Find<UILabel>("content/RightContent/title", cacheTransform);
		desc = ObjectUtil.Find<UILabel>("content/RightContent/desc", cacheTransform);
		coinValue = ObjectUtil.Find<UILabel>("content/RightContent/bottom/coinValue", cacheTransform);
		coinLabel = ObjectUtil.Find<UILabel>("content/RightContent/bottom/coinLabel", cacheTransform);
		shadow = ObjectUtil.Find<UISprite>("content/RightContent/shadow", cacheTransform);
		// Each rune slot is a BoxCollider with a UIItemIcon child, looked up in the order 3, 2, 1
		// and then the unnumbered runeBox. The colliders get no click listener here; in this class
		// only smeltBn does.
		runeBox3 = ObjectUtil.Find<UnityEngine.BoxCollider>("content/RightContent/runeBox3", cacheTransform);
			runeBoxIcon3 = ObjectUtil.Find<UIItemIcon>("content/RightContent/runeBox3/runeBoxIcon3", cacheTransform);
		runeBox2 = ObjectUtil.Find<UnityEngine.BoxCollider>("content/RightContent/runeBox2", cacheTransform);
			runeBoxIcon2 = ObjectUtil.Find<UIItemIcon>("content/RightContent/runeBox2/runeBoxIcon2", cacheTransform);
		runeBox1 = ObjectUtil.Find<UnityEngine.BoxCollider>("content/RightContent/runeBox1", cacheTransform);
			runeBoxIcon1 = ObjectUtil.Find<UIItemIcon>("content/RightContent/runeBox1/runeBoxIcon1", cacheTransform);
		smeltBg2 = ObjectUtil.Find<UISprite>("content/RightContent/smeltBg2", cacheTransform);
		smeltBg3 = ObjectUtil.Find<UISprite>("content/RightContent/smeltBg3", cacheTransform);
		smeltBn = ObjectUtil.Find<UIZoomButton>("content/RightContent/smeltBn", cacheTransform);
		if (smeltBn != null)
		{
			smeltBnListener = UIEventListener.Get(smeltBn.gameObject);
			smeltBnListener.onClick = ButtonClickHandler;
		}
		runeBox = ObjectUtil.Find<UnityEngine.BoxCollider>("content/RightContent/runeBox", cacheTransform);
			runeBoxIcon = ObjectUtil.Find<UIItemIcon>("content/RightContent/runeBox/runeBoxIcon", cacheTransform);
		// Base setup runs only after every slot and icon has been bound.
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Clears each field, following the same nesting as the lookups, then hands off to the base
	/// cleanup.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		content = null;
			levelList = null;
			runeDetailBox = null;
				runeList = null;
				runeDetail = null;
					levelName = null;
					bg = null;
		title = null;
		desc = null;
		coinValue = null;
		coinLabel = null;
		shadow = null;
		runeBox3 = null;
			runeBoxIcon3 = null;
		runeBox2 = null;
			runeBoxIcon2 = null;
		runeBox1 = null;
			runeBoxIcon1 = null;
		smeltBg2 = null;
		smeltBg3 = null;
		smeltBn = null;
		runeBox = null;
			runeBoxIcon = null;
		base.OnCellDestroyed();
	}
}
