/// <summary>
/// Builds a view with a title, a close button, an action button, three award cells with item icons
/// and a background texture. Initialite loads the prefab first. It then resolves each child by path
/// under this view's transform, routes both buttons' clicks to the shared ButtonClickHandler and
/// hands over to the base setup last. OnCellDestroyed releases the cached component references
/// before the base teardown runs.
/// </summary>
public class BaseNewRechargeUI : UIBase
{
    public UnityEngine.Transform content;
    public UILabel titleTxt;
    public UIZoomButton closeBtn;

    public UIEventListener closeBtnListener;
    public UIGroup awards;
    public UIEventListener awardgcell0;
    public UIItemIcon itemIcon;

    public UIEventListener awardgcell1;
    public UIItemIcon itemIcon1;

    public UIEventListener awardgcell2;
    public UIItemIcon itemIcon2;

    public UIZoomButton actionBn;

    public UIEventListener actionBnListener;
    public UITexture textureBg;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        // Only a null assetId falls back to the default prefab path. The child lookups below
        // search under uiTransform, so this load has to run before them.
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/NewRechargeUI", uiTransform, true);
        //find components
        this.content = ObjectUtil.Find<UnityEngine.Transform>("content", uiTransform);
        this.titleTxt = ObjectUtil.Find<UILabel>("content/Bg/titleTxt", uiTransform);
        this.closeBtn = ObjectUtil.Find<UIZoomButton>("content/CloseBtn", uiTransform);
        // A button missing from the prefab is skipped and its listener field stays null. Otherwise
        // Get returns the object's listener, adding one if it is absent.
        if (this.closeBtn != null)
        {
            this.closeBtnListener = UIEventListener.Get(this.closeBtn.gameObject);
            // Plain assignment replaces any click delegate already on this listener. Both buttons
            // share ButtonClickHandler, which receives the clicked GameObject and can tell them
            // apart by it.
            this.closeBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.awards = ObjectUtil.Find<UIGroup>("content/awards", uiTransform);
        // Award cells are fetched as existing listeners and get no click handler here. Each icon
        // path includes its cell's name, so renaming a cell breaks both of its lookups.
        this.awardgcell0 = ObjectUtil.Find<UIEventListener>("content/awards/awardgcell0", uiTransform);
        this.itemIcon = ObjectUtil.Find<UIItemIcon>("content/awards/awardgcell0/ItemIcon", uiTransform);
        this.awardgcell1 = ObjectUtil.Find<UIEventListener>("content/awards/awardgcell1", uiTransform);
        this.itemIcon1 = ObjectUtil.Find<UIItemIcon>("content/awards/awardgcell1/ItemIcon", uiTransform);
        this.awardgcell2 = ObjectUtil.Find<UIEventListener>("content/awards/awardgcell2", uiTransform);
        this.itemIcon2 = ObjectUtil.Find<UIItemIcon>("content/awards/awardgcell2/ItemIcon", uiTransform);
        this.actionBn = ObjectUtil.Find<UIZoomButton>("content/actionBn", uiTransform);
        if (this.actionBn != null)
        {
            this.actionBnListener = UIEventListener.Get(this.actionBn.gameObject);
            this.actionBnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.textureBg = ObjectUtil.Find<UITexture>("content/TextureBg", uiTransform);
        // The base setup runs last, after every field above has been assigned.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        // Drops the cached component references, then lets the base class finish its teardown.
        this.content = null;
        this.titleTxt = null;
        this.closeBtn = null;
        this.awards = null;
        this.awardgcell0 = null;
        this.itemIcon = null;
        this.awardgcell1 = null;
        this.itemIcon1 = null;
        this.awardgcell2 = null;
        this.itemIcon2 = null;
        this.actionBn = null;
        this.textureBg = null;
        base.OnCellDestroyed();
    }
}
