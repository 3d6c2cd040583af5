/*
 * Binds a screen with a scrolling checkpoint list to its prefab. It caches the title image and
 * background, and wires the return and rule buttons to the shared click handler. The list uses its
 * own cell prefab and reports changes to OnContentUpdate.
 */
using UnityEngine;
public class BaseTrainingGroundUI : UIBase
{ 
    public UISprite titleImg;
    public UILoopDraggablePanel tollgateList;
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UISprite bg;
    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TrainingGroundUI", transform, true);
        titleImg = ObjectUtil.Find<UISprite>("titleImg", transform);
        tollgateList = ObjectUtil.Find<UILoopDraggablePanel>("tollgateList", transform);
        // The cell prefab path must be set on the list, because the list builds its rows from it.
        tollgateList.PrefabPath = "Cell/TrainingGroundUI_TollgateList_Cell";
        tollgateList.onContentUpdate += this.OnContentUpdate;
        // The return button sits at "Sprite/btn/btnReturn" and is wired only when found.
        btnReturn = ObjectUtil.Find<UIZoomButton>("Sprite/btn/btnReturn", transform);
        if (null != btnReturn)
        {
            btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
            btnReturnListener.onClick = this.ButtonClickHandler;
        }
        bg = ObjectUtil.Find<UISprite>("bg", transform);
        ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", transform);
        if (null != ruleBN)
        {
            ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
            ruleBNListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Clears the cached references before the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        titleImg = null;
        tollgateList = null;
        btnReturn = null;
        bg = null;
        ruleBN = null;
        base.OnCellDestroyed();
    }
}
