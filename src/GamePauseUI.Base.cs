/*
 * Binds the pause menu. Initialite loads its prefab, finds the buttons Btn1, Btn2 and Btn3, and
 * points each one found at ButtonClickHandler before base initialisation. OnCellDestroyed clears
 * the button references and calls the base teardown.
 */
using UnityEngine;

public class BaseGamePauseUI : UIBase {
    public UIZoomButton btn1;
    public UIEventListener btn1Listener;
    public UIZoomButton btn2;
    public UIEventListener btn2Listener;
    public UIZoomButton btn3;
    public UIEventListener btn3Listener;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/GamePauseUI", parent, true);
        btn1 = ObjectUtil.Find<UIZoomButton>("Btn1", parent);
        // A missing button is skipped without error and its listener is never assigned, so the
        // other buttons still get wired.
        if (btn1 != null) {
            btn1Listener = UIEventListener.Get(btn1.gameObject);
            btn1Listener.onClick = this.ButtonClickHandler;
        }

        btn2 = ObjectUtil.Find<UIZoomButton>("Btn2", parent);
        if (btn2 != null) {
            btn2Listener = UIEventListener.Get(btn2.gameObject);
            btn2Listener.onClick = this.ButtonClickHandler;
        }

        btn3 = ObjectUtil.Find<UIZoomButton>("Btn3", parent);
        if (btn3 != null) {
            btn3Listener = UIEventListener.Get(btn3.gameObject);
            btn3Listener.onClick = this.ButtonClickHandler;
        }

        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.btn1 = null;
        this.btn2 = null;
        this.btn3 = null;
        base.OnCellDestroyed();
        }
}
