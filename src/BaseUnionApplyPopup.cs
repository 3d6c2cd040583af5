/*
 * Binds a popup with a scrolling item list, a close button and a "nullTxt" label to its prefab.
 * The list builds its rows from its cell prefab and feeds OnContentUpdate, and the close button
 * goes to ButtonClickHandler.
 */
using UnityEngine;
public class BaseUnionApplyPopup : UIBase
{ 
    public UILoopDraggablePanel itemList;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel nullTxt;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/UnionApplyPopup", transform, true);
        // itemList is dereferenced without a null check, so the prefab must contain an "itemList"
        // child.
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", transform);
        itemList.PrefabPath = "Cell/UnionApplyPopup_ItemList_Cell";
        itemList.onContentUpdate += this.OnContentUpdate;
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }
        nullTxt = ObjectUtil.Find<UILabel>("nullTxt", transform);
        base.Initialite(buttonType, tips);
    }
}
