/*
 * Binds a small popup with two labels and three buttons, bn1, bn2 and closeBN. All three buttons
 * are routed to the shared ButtonClickHandler after the prefab is loaded under the transform, and
 * OnCellDestroyed clears the references.
 */
using UnityEngine;

public class BaseCommentPopup : UIBase
{
    public UIZoomButton bn1;
    public UIEventListener bn1Listener;
    public UILabel tipTxt;
    public UILabel nameTxt;
    public UIZoomButton bn2;
    public UIEventListener bn2Listener;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        // The default CommentPopup prefab path applies only when assetId is null.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/CommentPopup", t, true);
        this.bn1 = ObjectUtil.Find<UIZoomButton>("bn1", t);
        // Each button is wired only when present, and all three are given the same handler.
        if (this.bn1 != null)
        {
            this.bn1Listener = UIEventListener.Get(this.bn1.gameObject);
            this.bn1Listener.onClick = this.ButtonClickHandler;
        }
        this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
        this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
        this.bn2 = ObjectUtil.Find<UIZoomButton>("bn2", t);
        if (this.bn2 != null)
        {
            this.bn2Listener = UIEventListener.Get(this.bn2.gameObject);
            this.bn2Listener.onClick = this.ButtonClickHandler;
        }
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Only the widget fields are cleared; the three listener fields keep their references.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.bn1 = null;
        this.tipTxt = null;
        this.nameTxt = null;
        this.bn2 = null;
        this.closeBN = null;
        base.OnCellDestroyed();
    }
}
