/*
 * Binds a description popup to its prefab. It caches a scrolling item list, note, note-prefix,
 * description and title labels, and a close button wired to ButtonClickHandler. The list draws
 * rows from its cell prefab and reports changes to OnContentUpdate. OnCellDestroyed clears the
 * references.
 */
using UnityEngine;
public class BaseUnionDescPopup : UIBase
{ 
    public UILoopDraggablePanel itemList;
    public UILabel noteTxt;
    public UILabel notePreTxt;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel descTxt;
    public UILabel titleTxt;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/UnionDescPopup", transform, true);
        // The list must exist in the prefab, because PrefabPath is set right after the lookup with
        // no check.
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", transform);
        itemList.PrefabPath = "Cell/UnionDescPopup_ItemList_Cell";
        itemList.onContentUpdate += this.OnContentUpdate;
        noteTxt = ObjectUtil.Find<UILabel>("noteTxt", transform);
        // notePreTxt and noteTxt are separate labels, so they can be set independently.
        notePreTxt = ObjectUtil.Find<UILabel>("notePreTxt", transform);
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }
        descTxt = ObjectUtil.Find<UILabel>("descTxt", transform);
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", transform);
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Clears the cached references, then lets the base class finish.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        itemList = null;
        noteTxt = null;
        notePreTxt = null;
        closeBN = null;
        descTxt = null;
        titleTxt = null;
        base.OnCellDestroyed();
    }
}
