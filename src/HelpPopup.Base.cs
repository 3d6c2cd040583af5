/*
 * Binds the help popup. Initialite loads its prefab and caches the title, the scrolling
 * description and a looping catalog list whose cells come from a fixed cell prefab. It hooks list
 * updates to OnContentUpdate and wires the close button to ButtonClickHandler. OnCellDestroyed
 * clears the references and calls the base teardown.
 */
using UnityEngine;

public class BaseHelpPopup : UIBase {
    public UILabel titleTxt;
    public UIPanel scrollPanel;
    public UILabel descTxt;
    public UILoopDraggablePanel catalogList;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/HelpPopup", parent, true);
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", parent);
        scrollPanel = ObjectUtil.Find<UIPanel>("scrollPanel", parent);
        descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", parent);
        // The list sits under LiftGroup and is used without a null check, so the prefab must
        // contain that path.
        catalogList = ObjectUtil.Find<UILoopDraggablePanel>("LiftGroup/CatalogList", parent);
        catalogList.PrefabPath = "Cell/HelpPopup_CatalogList_Cell" ;
        catalogList.onContentUpdate += this.OnContentUpdate;
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", parent);
        if (closeBN != null) {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }

        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.titleTxt = null;
        this.scrollPanel = null;
        this.descTxt = null;
        this.catalogList = null;
        this.closeBN = null;
        base.OnCellDestroyed();
        }
}
