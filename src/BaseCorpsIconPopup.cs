/*
 * Binds a popup with a title, a tip label and a close button routed to ButtonClickHandler. It also
 * binds a scrolling list whose cells come from the CorpsIconPopup_List_Cell prefab and which
 * reports to OnContentUpdate. OnCellDestroyed clears these fields again.
 */
using UnityEngine;

public class BaseCorpsIconPopup : UIBase
{
    public UILabel tipTxt;
    public UILabel titleTxt;
    public UILoopDraggablePanel list;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/CorpsIconPopup", t, true);
        this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
        this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
        // The list is dereferenced without a null check, so the prefab must contain a child named
        // List.
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("List", t);
        this.list.PrefabPath = "Cell/CorpsIconPopup_List_Cell";
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Releases the four widget fields before the base teardown; closeBNListener is left set.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.tipTxt = null;
        this.titleTxt = null;
        this.list = null;
        this.closeBN = null;
        base.OnCellDestroyed();
    }
}
