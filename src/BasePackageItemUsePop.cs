/// <summary>
/// Loads a popup prefab holding a close button, a recycling list and a text label. It routes the
/// button click and the list updates to the shared handlers, then runs the base setup.
/// OnCellDestroyed clears the three references.
/// </summary>
public class BasePackageItemUsePop : UIBase
{
    public UIZoomButton closeBtn;

    public UIEventListener closeBtnListener;
    public UILoopDraggablePanel list;
    public UILabel lineTxt;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PackageItemUsePop", uiTransform, true);
        //find components
        this.closeBtn = ObjectUtil.Find<UIZoomButton>("closeBtn", uiTransform);
        if (this.closeBtn != null)
        {
            this.closeBtnListener = UIEventListener.Get(this.closeBtn.gameObject);
            this.closeBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("List", uiTransform);
        // Unlike closeBtn, List is dereferenced without a null check, so the prefab must contain
        // it. Lookups match names exactly, and this prefab pairs a lowercase closeBtn with a
        // capitalised List.
        this.list.PrefabPath = "Cell/PackageItemUsePop_List_Cell";
this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.lineTxt = ObjectUtil.Find<UILabel>("lineTxt", uiTransform);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        this.closeBtn = null;
        this.list = null;
        this.lineTxt = null;
        base.OnCellDestroyed();
    }
}
