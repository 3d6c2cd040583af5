/*
 * Binds a rule popup: it loads the popup prefab, finds a scrolling description label, a title
 * label and up to three buttons by child path, and routes each found button's clicks to the shared
 * ButtonClickHandler. OnCellDestroyed drops those references before handing teardown to the base
 * class.
 */
using UnityEngine;

public class BaseGameRulePopup : UIBase {
    public UILabel descTxt;
    public UILabel titleTxt;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIZoomButton okBN2;
    public UIEventListener okBN2Listener;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        // When assetId is null the default rule-popup prefab path is loaded, any non-null assetId
        // replaces it, and the lookups below search under the same transform the prefab was loaded
        // into.
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/GameRulePopup", parent, true);
        descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", parent);
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", parent);
        okBN = ObjectUtil.Find<UIZoomButton>("okBN", parent);
        if (okBN != null) {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }

        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", parent);
        if (closeBN != null) {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }

        okBN2 = ObjectUtil.Find<UIZoomButton>("okBN2", parent);
        if (okBN2 != null) {
            okBN2Listener = UIEventListener.Get(okBN2.gameObject);
            okBN2Listener.onClick = this.ButtonClickHandler;
        }

        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.descTxt = null;
        this.titleTxt = null;
        this.okBN = null;
        this.closeBN = null;
        this.okBN2 = null;
        base.OnCellDestroyed();
        }
}
