/// <summary>
/// Binds a result pop-up with two mirrored sides, each holding a five-cell group, a background, a
/// resource image, a name label and a hero image, plus a title and a close button. Initialite loads
/// the prefab, looks up the left side under lefthero and the right side under righthero, and wires
/// the close button to ButtonClickHandler. OnCellDestroyed clears the same fields before the base
/// cleanup.
/// </summary>
public class BaseRecortResultPop : UIBase {
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UIGroup heroGroup1;
		public UIGroupContents herogcell3;
		public UIGroupContents herogcell4;
		public UIGroupContents herogcell2;
		public UIGroupContents herogcell0;
		public UIGroupContents herogcell1;
	public UISprite bg1;
	public UISprite resImg1;
	public UILabel nameTxt1;
	public UISprite heroImg1;
	public UIGroup heroGroup2;
		public UIGroupContents herogcell31;
		public UIGroupContents herogcell41;
		public UIGroupContents herogcell21;
		public UIGroupContents herogcell01;
		public UIGroupContents herogcell11;
	public UISprite bg2;
	public UISprite resImg2;
	public UILabel nameTxt2;
	public UISprite heroImg2;
	public UILabel titleTxt;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/RecortResultPop"), cacheTransform, true);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", cacheTransform);
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		// The cells are looked up in the order 3, 4, 2, 0, 1. Each field is bound by its own path,
		// so this order does not change which cell a field holds.
		heroGroup1 = ObjectUtil.Find<UIGroup>("lefthero/heroGroup1", cacheTransform);
			herogcell3 = ObjectUtil.Find<UIGroupContents>("lefthero/heroGroup1/herogcell3", cacheTransform);
			herogcell4 = ObjectUtil.Find<UIGroupContents>("lefthero/heroGroup1/herogcell4", cacheTransform);
			herogcell2 = ObjectUtil.Find<UIGroupContents>("lefthero/heroGroup1/herogcell2", cacheTransform);
			herogcell0 = ObjectUtil.Find<UIGroupContents>("lefthero/heroGroup1/herogcell0", cacheTransform);
			herogcell1 = ObjectUtil.Find<UIGroupContents>("lefthero/heroGroup1/herogcell1", cacheTransform);
		bg1 = ObjectUtil.Find<UISprite>("lefthero/bg1", cacheTransform);
		resImg1 = ObjectUtil.Find<UISprite>("lefthero/resImg1", cacheTransform);
		nameTxt1 = ObjectUtil.Find<UILabel>("lefthero/nameTxt1", cacheTransform);
		heroImg1 = ObjectUtil.Find<UISprite>("lefthero/hero/heroImg1", cacheTransform);
		heroGroup2 = ObjectUtil.Find<UIGroup>("righthero/heroGroup2", cacheTransform);
			// Both groups use the child names herogcell0 to herogcell4, so the right-side fields
			// take a trailing 1 to stay distinct. For example, herogcell31 holds
			// righthero/heroGroup2/herogcell3; it is not a cell numbered 31.
			herogcell31 = ObjectUtil.Find<UIGroupContents>("righthero/heroGroup2/herogcell3", cacheTransform);
			herogcell41 = ObjectUtil.Find<UIGroupContents>("righthero/heroGroup2/herogcell4", cacheTransform);
			herogcell21 = ObjectUtil.Find<UIGroupContents>("righthero/heroGroup2/herogcell2", cacheTransform);
			herogcell01 = ObjectUtil.Find<UIGroupContents>("righthero/heroGroup2/herogcell0", cacheTransform);
			herogcell11 = ObjectUtil.Find<UIGroupContents>("righthero/heroGroup2/herogcell1", cacheTransform);
		bg2 = ObjectUtil.Find<UISprite>("righthero/bg2", cacheTransform);
		resImg2 = ObjectUtil.Find<UISprite>("righthero/resImg2", cacheTransform);
		nameTxt2 = ObjectUtil.Find<UILabel>("righthero/nameTxt2", cacheTransform);
		heroImg2 = ObjectUtil.Find<UISprite>("righthero/hero/heroImg2", cacheTransform);
		titleTxt = ObjectUtil.Find<UILabel>("titleTxt", cacheTransform);
		// Runs after every lookup, so the base setup sees all fields already bound.
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Nulls every widget field in the same grouping as the lookups, then hands off to the base
	/// cleanup.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		closeBN = null;
		heroGroup1 = null;
			herogcell3 = null;
			herogcell4 = null;
			herogcell2 = null;
			herogcell0 = null;
			herogcell1 = null;
		bg1 = null;
		resImg1 = null;
		nameTxt1 = null;
		heroImg1 = null;
		heroGroup2 = null;
			herogcell31 = null;
			herogcell41 = null;
			herogcell21 = null;
			herogcell01 = null;
			herogcell11 = null;
		bg2 = null;
		resImg2 = null;
		nameTxt2 = null;
		heroImg2 = null;
		titleTxt = null;
		base.OnCellDestroyed();
	}
}
