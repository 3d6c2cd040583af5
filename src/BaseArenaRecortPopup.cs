/// <summary>
/// Sets up a popup view from a prefab. Initialite loads the prefab under this transform and finds a
/// scrolling list, a close button and two labels by child path. It routes list updates and clicks
/// to inherited handlers and then runs the base setup. OnCellDestroyed clears those references
/// before the base teardown.
/// </summary>
public class BaseArenaRecortPopup : UIBase {
    public UILoopDraggablePanel list;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel titleTxt;
    public UILabel nullTxt;
    public BaseArenaRecortPopup() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/ArenaRecortPopup" : assetId, a, true);
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("list", a);
        // The list is used with no null check, so the prefab must contain a child named list or
        // this line throws.
        this.list.PrefabPath = "Cell/ArenaRecortPopup_List_Cell";
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", a);
        if (this.closeBN != null) {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            // Plain assignment replaces any click handler already on the listener instead of
            // adding to it.
            this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", a);
        this.nullTxt = ObjectUtil.Find<UILabel>("nullTxt", a);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.list = null;
        this.closeBN = null;
        this.titleTxt = null;
        this.nullTxt = null;
        base.OnCellDestroyed();
    }
}
