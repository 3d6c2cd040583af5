/// <summary>
/// Binds a shop purchase dialog from its prefab: a money icon, price and name labels, four more
/// text labels, an item icon, and close and OK buttons. Both buttons go to ButtonClickHandler,
/// which tells them apart by the clicked object. This class does not override OnCellDestroyed, so
/// nothing in it clears its fields.
/// </summary>
public class BaseShopBuyUI : UIBase {
	public UISprite moneyIcon;
	public UILabel priceTxt;
	public UILabel nameTxt;
	public UILabel ownNumText;
	public UILabel buyNumText;
	public UILabel specText;
	public UILabel needText;
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;
	public UIZoomButton okBtn;
	public UIEventListener okBtnListener;
	public UIItemIcon itemIcon;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/ShopBuyUI"), cacheTransform, true);
		moneyIcon = ObjectUtil.Find<UISprite>("moneyIcon", cacheTransform);
		priceTxt = ObjectUtil.Find<UILabel>("priceTxt", cacheTransform);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", cacheTransform);
		// Child names here start with a capital letter while the fields do not. The lookup goes by
		// the path string alone, so the field name has no effect on which node is found.
		ownNumText = ObjectUtil.Find<UILabel>("OwnNumText", cacheTransform);
		buyNumText = ObjectUtil.Find<UILabel>("BuyNumText", cacheTransform);
		specText = ObjectUtil.Find<UILabel>("SpecText", cacheTransform);
		needText = ObjectUtil.Find<UILabel>("NeedText", cacheTransform);
		closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", cacheTransform);
		if (closeBtn != null)
		{
			closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			closeBtnListener.onClick = ButtonClickHandler;
		}
		okBtn = ObjectUtil.Find<UIZoomButton>("OkBtn", cacheTransform);
		if (okBtn != null)
		{
			okBtnListener = UIEventListener.Get(okBtn.gameObject);
			okBtnListener.onClick = ButtonClickHandler;
		}
		itemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", cacheTransform);
		base.Initialite(buttonType, tips);
	}
}
