/// <summary>
/// Loads a popup prefab with two child groups. awardBoth holds two titled recycling lists and an OK
/// button, and awardSimple holds one list, an OK button and a title. All three lists report to the
/// same OnContentUpdate and both buttons to the same ButtonClickHandler, so those methods receive
/// events from either group. OnCellDestroyed clears the references before the base teardown.
/// </summary>
public class BasePopActivityAwardUI : UIBase
{
    public UIZoomButton btnOK2;

    public UIEventListener btnOK2Listener;
    public UILoopDraggablePanel list;
    public UILabel titleTxt2;
    public UILoopDraggablePanel list2;
    public UILabel titleTxt;
    public UILoopDraggablePanel list3;
    public UIZoomButton btnOK3;

    public UIEventListener btnOK3Listener;
    public UILabel titleTxt3;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PopActivityAwardUI", uiTransform, true);
        //find components
        this.btnOK2 = ObjectUtil.Find<UIZoomButton>("awardBoth/BtnOK2", uiTransform);
        if (this.btnOK2 != null)
        {
            this.btnOK2Listener = UIEventListener.Get(this.btnOK2.gameObject);
            this.btnOK2Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("awardBoth/List", uiTransform);
        // Each list gets its own cell prefab path. The panel is dereferenced without a null check,
        // so it must exist in the prefab.
        this.list.PrefabPath = "Cell/PopActivityAwardUI_List_Cell";
this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.titleTxt2 = ObjectUtil.Find<UILabel>("awardBoth/titleTxt2", uiTransform);
        this.list2 = ObjectUtil.Find<UILoopDraggablePanel>("awardBoth/List2", uiTransform);
        this.list2.PrefabPath = "Cell/PopActivityAwardUI_List2_Cell";
// list2 joins the same OnContentUpdate as list, so that handler receives updates from every panel
// subscribed here.
this.list2.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.titleTxt = ObjectUtil.Find<UILabel>("awardBoth/titleTxt", uiTransform);
        // The awardSimple paths are resolved from the root transform, like the awardBoth ones, and
        // this panel is also used unchecked.
        this.list3 = ObjectUtil.Find<UILoopDraggablePanel>("awardSimple/List3", uiTransform);
        this.list3.PrefabPath = "Cell/PopActivityAwardUI_List3_Cell";
this.list3.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.btnOK3 = ObjectUtil.Find<UIZoomButton>("awardSimple/BtnOK3", uiTransform);
        if (this.btnOK3 != null)
        {
            this.btnOK3Listener = UIEventListener.Get(this.btnOK3.gameObject);
            this.btnOK3Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.titleTxt3 = ObjectUtil.Find<UILabel>("awardSimple/titleTxt3", uiTransform);
        // The base setup comes after all three lists are subscribed.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        this.btnOK2 = null;
        this.list = null;
        this.titleTxt2 = null;
        this.list2 = null;
        this.titleTxt = null;
        this.list3 = null;
        this.btnOK3 = null;
        this.titleTxt3 = null;
        base.OnCellDestroyed();
    }
}
