/// <summary>
/// Loads a popup prefab and caches two background sprites, a tip label, a description label, an
/// item-info container and three buttons. Each button present in the prefab has its click routed to
/// ButtonClickHandler. Absent buttons are skipped and keep null listener fields. OnCellDestroyed
/// clears the component references before the base teardown.
/// </summary>
public class BasePopUpUI : UIBase
{
    public UISprite bg0;
    public UIZoomButton closeBN;

    public UIEventListener closeBNListener;
    public UIZoomButton okBN;

    public UIEventListener okBNListener;
    public UISprite bg1;
    public UILabel tipTxt;
    public UnityEngine.Transform itemInfo;
    public UILabel descTxt;
    public UIZoomButton okBN2;

    public UIEventListener okBN2Listener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PopUpUI", uiTransform, true);
        //find components
        this.bg0 = ObjectUtil.Find<UISprite>("bg0", uiTransform);
        // The lookup is by exact name under the root transform; a missing closeBN only skips the
        // binding below.
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", uiTransform);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // okBN and okBN2 are separate buttons with the same handler, which tells them apart by the
        // GameObject it is given.
        this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", uiTransform);
        if (this.okBN != null)
        {
            this.okBNListener = UIEventListener.Get(this.okBN.gameObject);
            this.okBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.bg1 = ObjectUtil.Find<UISprite>("bg1", uiTransform);
        this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", uiTransform);
        // ItemInfo is cached as a bare Transform; no component on it is fetched here.
        this.itemInfo = ObjectUtil.Find<UnityEngine.Transform>("ItemInfo", uiTransform);
        this.descTxt = ObjectUtil.Find<UILabel>("descTxt", uiTransform);
        this.okBN2 = ObjectUtil.Find<UIZoomButton>("okBN2", uiTransform);
        if (this.okBN2 != null)
        {
            this.okBN2Listener = UIEventListener.Get(this.okBN2.gameObject);
            // Assignment replaces any delegate already on this listener rather than adding to it.
            this.okBN2Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // Called after the three click bindings, so the base setup starts with them in place.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        this.bg0 = null;
        this.closeBN = null;
        this.okBN = null;
        this.bg1 = null;
        this.tipTxt = null;
        this.itemInfo = null;
        this.descTxt = null;
        this.okBN2 = null;
        base.OnCellDestroyed();
    }
}
