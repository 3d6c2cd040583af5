/// <summary>
/// Binds a rule pop-up's description label, title label and close button from its prefab and sends
/// the button's clicks to ButtonClickHandler. The description sits under scrollPanel, while the
/// title is a direct child. OnCellDestroyed clears all three before the base cleanup.
/// </summary>
public class BaseRulePopup : UIBase {
	public UILabel descTxt;
	public UILabel titleTxt;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/RulePopup"), cacheTransform, true);
		descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", cacheTransform);
		titleTxt = ObjectUtil.Find<UILabel>("titleTxt", cacheTransform);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", cacheTransform);
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		descTxt = null;
		titleTxt = null;
		closeBN = null;
		base.OnCellDestroyed();
	}
}
