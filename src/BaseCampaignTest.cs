/// <summary>
/// Sets up a minimal view from a prefab that holds only a scrolling list. The list's cell prefab
/// path is set and its content updates go to the inherited OnContentUpdate before the base setup
/// runs.
/// </summary>
public class BaseCampaignTest : UIBase {
    public UILoopDraggablePanel list;
    public BaseCampaignTest() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/CampaignTest" : assetId, a, true);
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("list", a);
        this.list.PrefabPath = "Cell/CampaignTest_List_Cell";
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        base.Initialite(buttonType, tips);
    }
}
