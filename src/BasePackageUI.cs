/// <summary>
/// Builds a two-part view. A right-hand area holds a recycling item list, an empty-state label and
/// a close button, with a row of five tab renderers alongside. A left-hand detail area holds name,
/// description, price, owned and property labels, an item icon, and sell and detail buttons.
/// Initialite loads the prefab and resolves each child by its full path from the root. It binds the
/// four buttons' clicks to ButtonClickHandler and the list's content updates to OnContentUpdate,
/// then runs the base setup. OnCellDestroyed clears the references before the base teardown.
/// </summary>
public class BasePackageUI : UIBase
{
    public UnityEngine.Transform content;
    public UIZoomButton handBookBtn;

    public UIEventListener handBookBtnListener;
    public UILoopDraggablePanel list;
    public UILabel nullTxt;
    public UIZoomButton closeBN;

    public UIEventListener closeBNListener;
    public UIGroup options;
    public TabRender bngcell4;
    public TabRender bngcell2;
    public TabRender bngcell0;
    public TabRender bngcell1;
    public TabRender bngcell3;
    public UILabel price;
    public UILabel priceText;
    public UILabel ownText;
    public UIZoomButton sellBtn;

    public UIEventListener sellBtnListener;
    public UIZoomButton detailBtn;

    public UIEventListener detailBtnListener;
    public UILabel nameTxt;
    public UILabel desText;
    public UIItemIcon descIcon;
    public UILabel property;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PackageUI", uiTransform, true);
        //find components
        this.content = ObjectUtil.Find<UnityEngine.Transform>("content", uiTransform);
        // Paths are resolved from uiTransform rather than from content, so each one repeats the
        // content prefix.
        this.handBookBtn = ObjectUtil.Find<UIZoomButton>("content/HandBookBtn", uiTransform);
        if (this.handBookBtn != null)
        {
            this.handBookBtnListener = UIEventListener.Get(this.handBookBtn.gameObject);
            this.handBookBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("content/RightContent/List", uiTransform);
        // The list is dereferenced without a null check, so content/RightContent/List must exist.
        // Its cells are built from this prefab path.
        this.list.PrefabPath = "Cell/PackageUI_List_Cell";
// The += adds to the panel's update event, and those updates arrive in OnContentUpdate.
this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.nullTxt = ObjectUtil.Find<UILabel>("content/RightContent/nullTxt", uiTransform);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("content/RightContent/closeBN", uiTransform);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
this.options = ObjectUtil.Find<UIGroup>("content/options", uiTransform);
        // Five tab cells are fetched as TabRender components by index-suffixed names. The fields
        // keep these index names, which do not follow the line order.
        this.bngcell4 = ObjectUtil.Find<TabRender>("content/options/bngcell4", uiTransform);
        this.bngcell2 = ObjectUtil.Find<TabRender>("content/options/bngcell2", uiTransform);
        this.bngcell0 = ObjectUtil.Find<TabRender>("content/options/bngcell0", uiTransform);
        this.bngcell1 = ObjectUtil.Find<TabRender>("content/options/bngcell1", uiTransform);
        this.bngcell3 = ObjectUtil.Find<TabRender>("content/options/bngcell3", uiTransform);
        // The nine detail components all sit under LeftAnimation/LeftContent, so moving that
        // container in the prefab means updating all nine paths.
        this.price = ObjectUtil.Find<UILabel>("content/LeftAnimation/LeftContent/Price", uiTransform);
        this.priceText = ObjectUtil.Find<UILabel>("content/LeftAnimation/LeftContent/PriceText", uiTransform);
        this.ownText = ObjectUtil.Find<UILabel>("content/LeftAnimation/LeftContent/OwnText", uiTransform);
        this.sellBtn = ObjectUtil.Find<UIZoomButton>("content/LeftAnimation/LeftContent/SellBtn", uiTransform);
        if (this.sellBtn != null)
        {
            this.sellBtnListener = UIEventListener.Get(this.sellBtn.gameObject);
            this.sellBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.detailBtn = ObjectUtil.Find<UIZoomButton>("content/LeftAnimation/LeftContent/DetailBtn", uiTransform);
        if (this.detailBtn != null)
        {
            this.detailBtnListener = UIEventListener.Get(this.detailBtn.gameObject);
            // The sell and detail buttons share ButtonClickHandler with the other two. Assignment
            // replaces any earlier onClick on these listeners.
            this.detailBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.nameTxt = ObjectUtil.Find<UILabel>("content/LeftAnimation/LeftContent/nameTxt", uiTransform);
        this.desText = ObjectUtil.Find<UILabel>("content/LeftAnimation/LeftContent/DesText", uiTransform);
        this.descIcon = ObjectUtil.Find<UIItemIcon>("content/LeftAnimation/LeftContent/descIcon", uiTransform);
        this.property = ObjectUtil.Find<UILabel>("content/LeftAnimation/LeftContent/Property", uiTransform);
        // Runs last, once the list is hooked up and every field is set.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        // Releases the component references, then defers to the base teardown.
        this.content = null;
        this.handBookBtn = null;
        this.list = null;
        this.nullTxt = null;
        this.closeBN = null;
        this.options = null;
        this.bngcell4 = null;
        this.bngcell2 = null;
        this.bngcell0 = null;
        this.bngcell1 = null;
        this.bngcell3 = null;
        this.price = null;
        this.priceText = null;
        this.ownText = null;
        this.sellBtn = null;
        this.detailBtn = null;
        this.nameTxt = null;
        this.desText = null;
        this.descIcon = null;
        this.property = null;
        base.OnCellDestroyed();
    }
}
