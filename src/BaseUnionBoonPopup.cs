/*
 * Binds a popup with description and title labels, a scrolling list, and close and award buttons
 * to its prefab. The list draws rows from its cell prefab and reports to OnContentUpdate. Both
 * buttons share ButtonClickHandler, which receives the clicked GameObject.
 */
using UnityEngine;
public class BaseUnionBoonPopup : UIBase
{ 
    public UILabel descTxt;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel titleTxt;
    public UILoopDraggablePanel list;
    public UIZoomButton awardBN;
    public UIEventListener awardBNListener;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/UnionBoonPopup", transform, true);
        descTxt = ObjectUtil.Find<UILabel>("descTxt", transform);
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", transform);
        // The child is named "List" with a capital L, while the field is list. The lookup string
        // must match the prefab's name exactly.
        list = ObjectUtil.Find<UILoopDraggablePanel>("List", transform);
        list.PrefabPath = "Cell/UnionBoonPopup_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        // The award button is wired only when found, and awardBNListener stays unset otherwise.
        awardBN = ObjectUtil.Find<UIZoomButton>("awardBN", transform);
        if (null != awardBN)
        {
            awardBNListener = UIEventListener.Get(awardBN.gameObject);
            awardBNListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }
}
