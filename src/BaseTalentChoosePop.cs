/*
 * Builds the talent refresh choice popup. Initialite loads its prefab, sets up the option list
 * with its cell prefab and content callback, routes the close and OK buttons to
 * ButtonClickHandler, and finds the title before the base setup. OnCellDestroyed clears these
 * widget fields and then calls the base teardown.
 */
using UnityEngine;

/// <summary>
/// 天赋刷新选择面板
/// </summary>
public class BaseTalentChoosePop : UIBase
{
    public UILoopDraggablePanel list;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public UILabel titleTxt;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TalentChoosePop", root, true);

        list = ObjectUtil.Find<UILoopDraggablePanel>("List", root);
        // Cells are built from this prefab path and filled through OnContentUpdate.
        list.PrefabPath = "Cell/TalentChoosePop_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            // Close and OK share ButtonClickHandler, which NGUI passes the clicked object.
            closeBNListener.onClick = this.ButtonClickHandler;
        }
        okBN = ObjectUtil.Find<UIZoomButton>("okBN", root);
        if (null != okBN)
        {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", root);


        // This runs after all lookups, so the base setup sees every field filled.
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.list = null;
        this.closeBN = null;
        this.okBN = null;
        this.titleTxt = null;
        base.OnCellDestroyed();
    }
}
