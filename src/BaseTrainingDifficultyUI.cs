/*
 * Binds a screen with a scrolling difficulty list to its prefab. It caches the count, power and
 * title labels and wires the return, reset and rule buttons to the shared ButtonClickHandler. The
 * list is pointed at its cell prefab and reports content changes to the inherited OnContentUpdate.
 * OnCellDestroyed clears the references.
 */
using UnityEngine;
public class BaseTrainingDifficultyUI : UIBase
{ 
    public UILabel count;
    public UILabel needPower;
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UILoopDraggablePanel difficultyList;
    public UIZoomButton btnReset;
    public UIEventListener btnResetListener;
    public UIZoomButton btnRule;
    public UIEventListener btnRuleListener;
    public UILabel title;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TrainingDifficultyUI", transform, true);
        count = ObjectUtil.Find<UILabel>("count", transform);
        needPower = ObjectUtil.Find<UILabel>("needPower", transform);
        btnReturn = ObjectUtil.Find<UIZoomButton>("btnReturn", transform);
        if (null != btnReturn)
        {
            btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
            btnReturnListener.onClick = this.ButtonClickHandler;
        }
        // difficultyList is used right after the lookup with no null check, so the prefab must
        // contain a "difficultyList" child.
        difficultyList = ObjectUtil.Find<UILoopDraggablePanel>("difficultyList", transform);
        // The cell prefab path is set before the content callback is attached, so the list already
        // knows its cell type when it reports updates.
        difficultyList.PrefabPath = "Cell/TrainingDifficultyUI_DifficultyList_Cell";
        // += adds OnContentUpdate alongside any handlers already on the event instead of replacing
        // them.
        difficultyList.onContentUpdate += this.OnContentUpdate;
        btnReset = ObjectUtil.Find<UIZoomButton>("btnReset", transform);
        if (null != btnReset)
        {
            btnResetListener = UIEventListener.Get(btnReset.gameObject);
            btnResetListener.onClick = this.ButtonClickHandler;
        }
        btnRule = ObjectUtil.Find<UIZoomButton>("btnRule", transform);
        if (null != btnRule)
        {
            btnRuleListener = UIEventListener.Get(btnRule.gameObject);
            btnRuleListener.onClick = this.ButtonClickHandler;
        }
        title = ObjectUtil.Find<UILabel>("title", transform);
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Nulls the cached references, then hands over to the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        count = null;
        needPower = null;
        btnReturn = null;
        difficultyList = null;
        btnReset = null;
        btnRule = null;
        title = null;
        base.OnCellDestroyed();
    }
}
