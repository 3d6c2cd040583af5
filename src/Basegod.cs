/*
 * Binds a small prefab with an id label and one button, sends the button's click to
 * ButtonClickHandler, and clears both fields in OnCellDestroyed.
 */
using UnityEngine;

public class Basegod : UIBase {

    public UILabel id;

    public UIZoomButton btn;
    public UIEventListener btnListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        Transform trans = base.transform;
        // A non-null assetId replaces the default prefab path.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/god", trans, true);
        this.id = ObjectUtil.Find<UILabel>("id", trans);
        this.btn = ObjectUtil.Find<UIZoomButton>("btn", trans);
        // A missing btn node leaves btn and its listener null instead of throwing.
        if(this.btn != null)
        {
            this.btnListener = UIEventListener.Get(this.btn.gameObject);
            this.btnListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.id = null;
        this.btn = null;
        base.OnCellDestroyed();
    }

}
