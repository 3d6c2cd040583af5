/// <summary>
/// Sets up a view from a prefab with a title sprite, a background sprite, a scrolling list of cells
/// and two buttons. Both buttons' clicks go to one inherited handler. OnCellDestroyed clears the
/// five found references before the base teardown.
/// </summary>
public class BaseCaveUI : UIBase {
    public UISprite titleImg;
    public UILoopDraggablePanel tollgateList;
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UISprite bg;
    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;
    public BaseCaveUI() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/CaveUI" : assetId, a, true);
        this.titleImg = ObjectUtil.Find<UISprite>("titleImg", a);
        this.tollgateList = ObjectUtil.Find<UILoopDraggablePanel>("tollgateList", a);
        this.tollgateList.PrefabPath = "Cell/CaveUI_TollgateList_Cell";
        // tollgateList is used unguarded, so the prefab must contain it. Each run of Initialite
        // sets its cell prefab and adds another OnContentUpdate subscription.
        this.tollgateList.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.btnReturn = ObjectUtil.Find<UIZoomButton>("Sprite/btn/btnReturn", a);
        if (this.btnReturn != null) {
            this.btnReturnListener = UIEventListener.Get(this.btnReturn.gameObject);
            // btnReturn and ruleBN share ButtonClickHandler, which receives the clicked GameObject
            // and tells them apart by it.
            this.btnReturnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.bg = ObjectUtil.Find<UISprite>("bg", a);
        this.ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", a);
        if (this.ruleBN != null) {
            this.ruleBNListener = UIEventListener.Get(this.ruleBN.gameObject);
            this.ruleBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.titleImg = null;
        this.tollgateList = null;
        this.btnReturn = null;
        this.bg = null;
        this.ruleBN = null;
        base.OnCellDestroyed();
    }
}
