/// <summary>
/// Sets up a view from a prefab with a close button, a title label and a scrolling list whose cells
/// come from a cell prefab path. Clicks and list updates go to inherited handlers, and
/// OnCellDestroyed clears the three found references.
/// </summary>
public class BaseCampaignAwardUI : UIBase {
    public UIZoomButton closeBtn;
    public UIEventListener closeBtnListener;
    public UILabel title;
    public UILoopDraggablePanel list;
    public BaseCampaignAwardUI() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/CampaignAwardUI" : assetId, a, true);
        this.closeBtn = ObjectUtil.Find<UIZoomButton>("closeBtn", a);
        if (this.closeBtn != null) {
            this.closeBtnListener = UIEventListener.Get(this.closeBtn.gameObject);
            this.closeBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // The child path is Title, capitalised, unlike the field name.
        this.title = ObjectUtil.Find<UILabel>("Title", a);
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("list", a);
        this.list.PrefabPath = "Cell/CampaignAwardUI_List_Cell";
        // Subscribes with +=, so each run of Initialite adds one more OnContentUpdate call per
        // list update.
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.closeBtn = null;
        this.title = null;
        this.list = null;
        base.OnCellDestroyed();
    }
}
