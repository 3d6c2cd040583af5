/*
 * Builds the summon skill selection popup. Initialite loads its prefab, sets up the list with its
 * cell prefab and content callback, finds the title and the OK button, sends OK clicks to
 * ButtonClickHandler, and runs the base setup. OnCellDestroyed clears these widget fields before
 * the base teardown.
 */
using UnityEngine;

/// <summary>
/// 召唤技能选择面板
/// </summary>
public class BaseSummonSkillPop : UIBase
{
    public UILoopDraggablePanel list;
    public UILabel titleTxt;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/SummonSkillPop", root, true);

        list = ObjectUtil.Find<UILoopDraggablePanel>("List", root);
        // The child is named List with a capital L. Cells come from this path and are filled by
        // OnContentUpdate.
        list.PrefabPath = "Cell/SummonSkillPop_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", root);
        okBN = ObjectUtil.Find<UIZoomButton>("okBN", root);
        if (null != okBN)
        {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }


        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.list = null;
        this.titleTxt = null;
        this.okBN = null;
        base.OnCellDestroyed();
    }
}
