/// <summary>
/// Binds the honor arena popup to its prefab, pulling its widgets from nested paths. A right box
/// holds the price, remaining count, enemy count and refresh cooldown labels plus the buy, refresh
/// and shop buttons. A left box holds the reward container and the large icon. There are also a
/// close button, a title label and a scrolling description. Every button found is wired to
/// ButtonClickHandler, and OnCellDestroyed clears the references before base cleanup.
/// </summary>
public class BaseHonorArenaPopup : UIBase
{
    /// <summary>
    /// 价格
    /// </summary>
    public UILabel price;
    public UILabel titleText1;
    public UILabel titleText2;
    public UILabel titleText3;
    /// <summary>
    /// 剩余次数
    /// </summary>
    public UILabel times;
    /// <summary>
    /// 购买次数按钮
    /// </summary>
    public UIZoomButton buyBN;
    public UIEventListener buyBNListener;
    /// <summary>
    /// 敌人数量
    /// </summary>
    public UILabel enemyNum;
    /// <summary>
    /// 刷新按钮
    /// </summary>
    public UIZoomButton refreshBN;
    public UIEventListener refreshBNListener;
    /// <summary>
    /// 刷新cd
    /// </summary>
    public UILabel cdTimes;
    /// <summary>
    /// 商店按钮
    /// </summary>
    public UIZoomButton shopBN;
    public UIEventListener shopBNListener;
    /// <summary>
    /// 奖励容器
    /// </summary>
    public UnityEngine.Transform boxContainer;
    /// <summary>
    /// 奖励大icon
    /// </summary>
    public UISprite boxBig;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel titleLabel4;
    public UILabel descTxt;


    protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		var trans = this.transform;
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/HonorArenaPopup", trans, true);
		// Several labels sit one level deeper inside a wrapper object (PriceSkin, TimesSkin,
		// EnemyNumSkin, cdTime). Only the inner label is stored, so the wrappers themselves cannot
		// be reached through any field.
		price = ObjectUtil.Find<UILabel>("rightBox/PriceSkin/Price", trans);
		titleText1 = ObjectUtil.Find<UILabel>("rightBox/titleText1", trans);
		titleText2 = ObjectUtil.Find<UILabel>("rightBox/titleText2", trans);
		titleText3 = ObjectUtil.Find<UILabel>("rightBox/titleText3", trans);
		times = ObjectUtil.Find<UILabel>("rightBox/TimesSkin/Times", trans);
		buyBN = ObjectUtil.Find<UIZoomButton>("rightBox/BuyBN", trans);
		if(buyBN != null)
		{
			buyBNListener = UIEventListener.Get(buyBN.gameObject);
			// Buy, refresh, shop and close all arrive at the same ButtonClickHandler, which must
			// use the clicked GameObject to tell them apart.
			buyBNListener.onClick = ButtonClickHandler;
		}
		enemyNum = ObjectUtil.Find<UILabel>("rightBox/EnemyNumSkin/EnemyNum", trans);
		refreshBN = ObjectUtil.Find<UIZoomButton>("rightBox/RefreshBN", trans);
		if(refreshBN != null)
		{
			refreshBNListener = UIEventListener.Get(refreshBN.gameObject);
			refreshBNListener.onClick = ButtonClickHandler;
		}
		cdTimes = ObjectUtil.Find<UILabel>("rightBox/cdTime/cdTimes", trans);
		shopBN = ObjectUtil.Find<UIZoomButton>("rightBox/ShopBN", trans);
		if(shopBN != null)
		{
			shopBNListener = UIEventListener.Get(shopBN.gameObject);
			shopBNListener.onClick = ButtonClickHandler;
		}
		// The left side lives under "leftbox" and the right under "rightBox". Each path string has
		// to match the prefab's names as written, or the field is left null.
		boxContainer = ObjectUtil.Find<UnityEngine.Transform>("leftbox/boxContainer", trans);
		boxBig = ObjectUtil.Find<UISprite>("leftbox/boxBig", trans);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", trans);
		if(closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		titleLabel4 = ObjectUtil.Find<UILabel>("Sprite/TitleLabel4", trans);
		// The title label is read from under a child named "Sprite", and the description from
		// under "scrollPanel". Neither parent is stored.
		descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", trans);
		base.Initialite(buttonType, tips);
	}

    protected override void OnCellDestroyed()
    {
        price = null;
        titleText1 = null;
        titleText2 = null;
        titleText3 = null;
        times = null;
        buyBN = null;
        enemyNum = null;
        refreshBN = null;
        cdTimes = null;
        shopBN = null;
        boxContainer = null;
        boxBig = null;
        closeBN = null;
        titleLabel4 = null;
        descTxt = null;
		base.OnCellDestroyed();
    }
}
