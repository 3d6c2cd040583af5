/*
 * Builds the task popup. Initialite loads its prefab, routes the close button to
 * ButtonClickHandler, finds the title, and sets up the content list with its cell prefab and
 * content callback before the base setup. OnCellDestroyed clears these widget fields, then calls
 * the base teardown.
 */
using UnityEngine;

/// <summary>
/// 主线支线阶段挑战问题Popup.
/// </summary>
public class BaseTaskPopup : UIBase
{

    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIZoomButton closeBN;
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIEventListener closeBNListener;
    /// <summary>
    /// 标题文字.
    /// </summary>
    public UILabel titleTxt;
    /// <summary>
    /// 内容列表.
    /// </summary>
    public UILoopDraggablePanel list;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TaskPopup", root, true);

        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
        // The listener is created only when closeBN is found, and it sends clicks to the shared
        // ButtonClickHandler.
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", root);
        list = ObjectUtil.Find<UILoopDraggablePanel>("List", root);
        // Each list cell is built from this prefab path and filled by OnContentUpdate.
        list.PrefabPath = "Cell/TaskPopup_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;


        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.closeBN = null;
        this.titleTxt = null;
        this.list = null;
        base.OnCellDestroyed();
    }
}
