/*
 * Binds a popup made of four similar rows, cell1 to cell4, each holding three labels, and a fifth
 * row, cell5, with a function-open label. Close and ok buttons are routed to ButtonClickHandler.
 * The prefab is loaded under the transform first so the relative paths resolve, and
 * OnCellDestroyed releases all these references before the base teardown.
 */
using UnityEngine;

public class BaseCorpLevelupPopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public Transform cell1;
    public UILabel t1;
    public UILabel tnum1;
    public UILabel pnum1;
    public Transform cell2;
    public UILabel tnum2;
    public UILabel t2;
    public UILabel pnum2;
    public Transform cell3;
    public UILabel tnum3;
    public UILabel t3;
    public UILabel pnum3;
    public Transform cell4;
    public UILabel tnum4;
    public UILabel pnum4;
    public UILabel t4;
    public UIEventListener cell5;
    public UILabel funcopenTxt;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/CorpLevelupPopup", t, true);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        // Each row root is bound as a plain Transform, and its labels are found by paths through
        // it; the label order varies between rows, but each field is matched by name.
        this.cell1 = ObjectUtil.Find<Transform>("cell1", t);
        this.t1 = ObjectUtil.Find<UILabel>("cell1/t1", t);
        this.tnum1 = ObjectUtil.Find<UILabel>("cell1/tnum1", t);
        this.pnum1 = ObjectUtil.Find<UILabel>("cell1/pnum1", t);
        this.cell2 = ObjectUtil.Find<Transform>("cell2", t);
        this.tnum2 = ObjectUtil.Find<UILabel>("cell2/tnum2", t);
        this.t2 = ObjectUtil.Find<UILabel>("cell2/t2", t);
        this.pnum2 = ObjectUtil.Find<UILabel>("cell2/pnum2", t);
        this.cell3 = ObjectUtil.Find<Transform>("cell3", t);
        this.tnum3 = ObjectUtil.Find<UILabel>("cell3/tnum3", t);
        this.t3 = ObjectUtil.Find<UILabel>("cell3/t3", t);
        this.pnum3 = ObjectUtil.Find<UILabel>("cell3/pnum3", t);
        this.cell4 = ObjectUtil.Find<Transform>("cell4", t);
        this.tnum4 = ObjectUtil.Find<UILabel>("cell4/tnum4", t);
        this.pnum4 = ObjectUtil.Find<UILabel>("cell4/pnum4", t);
        this.t4 = ObjectUtil.Find<UILabel>("cell4/t4", t);
        // cell5 is bound as a UIEventListener found directly by path rather than obtained through
        // UIEventListener.Get, and no onClick is set on it here.
        this.cell5 = ObjectUtil.Find<UIEventListener>("cell5", t);
        this.funcopenTxt = ObjectUtil.Find<UILabel>("cell5/funcopenTxt", t);
        // okBN is wired only when found, to the same click handler as closeBN.
        this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", t);
        if (this.okBN != null)
        {
            this.okBNListener = UIEventListener.Get(this.okBN.gameObject);
            this.okBNListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Clears the rows, labels, cell5 and both buttons; closeBNListener and okBNListener are not
    /// cleared.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.closeBN = null;
        this.cell1 = null;
        this.t1 = null;
        this.tnum1 = null;
        this.pnum1 = null;
        this.cell2 = null;
        this.tnum2 = null;
        this.t2 = null;
        this.pnum2 = null;
        this.cell3 = null;
        this.tnum3 = null;
        this.t3 = null;
        this.pnum3 = null;
        this.cell4 = null;
        this.tnum4 = null;
        this.pnum4 = null;
        this.t4 = null;
        this.cell5 = null;
        this.funcopenTxt = null;
        this.okBN = null;
        base.OnCellDestroyed();
    }
}
