/// <summary>
/// Loads a popup prefab with a close button and a recycling scroll list. It routes the close click
/// to ButtonClickHandler and the list's content updates to OnContentUpdate, then runs the base
/// setup. OnCellDestroyed clears both references.
/// </summary>
public class BasePackageDetailPop : UIBase
{
    public UIZoomButton closeBtn;

    public UIEventListener closeBtnListener;
    public UILoopDraggablePanel list;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PackageDetailPop", uiTransform, true);
        //find components
        this.closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", uiTransform);
        if (this.closeBtn != null)
        {
            this.closeBtnListener = UIEventListener.Get(this.closeBtn.gameObject);
            this.closeBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("list", uiTransform);
        // The panel must exist at this path, because it is dereferenced without the null check the
        // button gets. Its cells come from this prefab path and refresh through OnContentUpdate.
        this.list.PrefabPath = "Cell/PackageDetailPop_List_Cell";
this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        this.closeBtn = null;
        this.list = null;
        base.OnCellDestroyed();
    }
}
