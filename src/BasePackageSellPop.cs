/// <summary>
/// Loads a popup prefab and caches money, price, name and count labels, an item icon and five
/// buttons. Missing buttons are skipped and labels are only stored, so nothing here dereferences a
/// component that was not found. Each button that is found has its listener's onClick set to
/// ButtonClickHandler. All five clicks therefore funnel into one method, which tells them apart by
/// the GameObject it receives. Nothing here writes label text. OnCellDestroyed clears the component
/// references before the base teardown.
/// </summary>
public class BasePackageSellPop : UIBase
{
    public UILabel ownMoney;
    public UILabel ownMoneyText;
    public UILabel ownText;
    public UIZoomButton sellBtn;

    public UIEventListener sellBtnListener;
    public UILabel nameTxt;
    public UIItemIcon descIcon;
    public UILabel price;
    public UILabel priceText;
    public UIZoomButton plusBtn;

    public UIEventListener plusBtnListener;
    public UIZoomButton reduceBtn;

    public UIEventListener reduceBtnListener;
    public UILabel sellNum;
    public UIZoomButton closeBtn;

    public UIEventListener closeBtnListener;
    public UIZoomButton maxBN;

    public UIEventListener maxBNListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        // Any non-null assetId replaces the default prefab path. Loading precedes the lookups,
        // which search under uiTransform.
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PackageSellPop", uiTransform, true);
        //find components
        this.ownMoney = ObjectUtil.Find<UILabel>("OwnMoney", uiTransform);
        this.ownMoneyText = ObjectUtil.Find<UILabel>("OwnMoneyText", uiTransform);
        this.ownText = ObjectUtil.Find<UILabel>("OwnText", uiTransform);
        this.sellBtn = ObjectUtil.Find<UIZoomButton>("SellBtn", uiTransform);
        if (this.sellBtn != null)
        {
            this.sellBtnListener = UIEventListener.Get(this.sellBtn.gameObject);
            // This uses assignment, not +=, so a delegate already on this listener is replaced
            // rather than chained.
            this.sellBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", uiTransform);
        this.descIcon = ObjectUtil.Find<UIItemIcon>("descIcon", uiTransform);
        this.price = ObjectUtil.Find<UILabel>("Price", uiTransform);
        this.priceText = ObjectUtil.Find<UILabel>("PriceText", uiTransform);
        this.plusBtn = ObjectUtil.Find<UIZoomButton>("PlusBtn", uiTransform);
        if (this.plusBtn != null)
        {
            this.plusBtnListener = UIEventListener.Get(this.plusBtn.gameObject);
            // PlusBtn and ReduceBtn use the same handler as the other buttons. Nothing in this
            // class changes the SellNum label itself.
            this.plusBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.reduceBtn = ObjectUtil.Find<UIZoomButton>("ReduceBtn", uiTransform);
        if (this.reduceBtn != null)
        {
            this.reduceBtnListener = UIEventListener.Get(this.reduceBtn.gameObject);
            this.reduceBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.sellNum = ObjectUtil.Find<UILabel>("SellNum", uiTransform);
        this.closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", uiTransform);
        if (this.closeBtn != null)
        {
            this.closeBtnListener = UIEventListener.Get(this.closeBtn.gameObject);
            this.closeBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // Lookups match names exactly, so the prefab must keep maxBN in this casing even though
        // its neighbours start with a capital.
        this.maxBN = ObjectUtil.Find<UIZoomButton>("maxBN", uiTransform);
        if (this.maxBN != null)
        {
            this.maxBNListener = UIEventListener.Get(this.maxBN.gameObject);
            this.maxBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // The base setup runs only after every lookup and listener binding above is done.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        // Releases the cached components, then lets the base class finish its teardown.
        this.ownMoney = null;
        this.ownMoneyText = null;
        this.ownText = null;
        this.sellBtn = null;
        this.nameTxt = null;
        this.descIcon = null;
        this.price = null;
        this.priceText = null;
        this.plusBtn = null;
        this.reduceBtn = null;
        this.sellNum = null;
        this.closeBtn = null;
        this.maxBN = null;
        base.OnCellDestroyed();
    }
}
