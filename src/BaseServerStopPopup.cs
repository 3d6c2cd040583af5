/// <summary>
/// Binds a server stop pop-up from its prefab: a description label under scrollPanel, a title
/// label, an OK button and a background texture. The OK button's clicks go to ButtonClickHandler.
/// OnCellDestroyed clears the four fields before calling the base cleanup.
/// </summary>
public class BaseServerStopPopup : UIBase {
	public UILabel descTxt;
	public UILabel titleTxt;
	public UIZoomButton okBN;
	public UIEventListener okBNListener;
	public UITexture bg;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/ServerStopPopup"), cacheTransform, true);
		descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", cacheTransform);
		titleTxt = ObjectUtil.Find<UILabel>("titleTxt", cacheTransform);
		okBN = ObjectUtil.Find<UIZoomButton>("okBN", cacheTransform);
		if (okBN != null)
		{
			okBNListener = UIEventListener.Get(okBN.gameObject);
			okBNListener.onClick = ButtonClickHandler;
		}
		bg = ObjectUtil.Find<UITexture>("bg", cacheTransform);
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		descTxt = null;
		titleTxt = null;
		okBN = null;
		bg = null;
		base.OnCellDestroyed();
	}
}
