/*
 * Binds the union war count popup. It loads the prefab, wires the close button to
 * ButtonClickHandler, and finds a title, nullTxt and a looping item list that reports through
 * OnContentUpdate. It overrides no OnCellDestroyed, so it has no cleanup of its own.
 */
using UnityEngine;

/// <summary>
/// BaseUnionWarCountPopup.cs
/// </summary>

public class BaseUnionWarCountPopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel titleTxt;
    public UILoopDraggablePanel itemList;
    public UILabel nullTxt;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionWarCountPopup", t, true);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
        // Cells are built from this prefab path; a missing itemList node throws here.
        itemList.PrefabPath = "Cell/UnionWarCountPopup_ItemList_Cell";
        itemList.onContentUpdate += OnContentUpdate;
		
        nullTxt = ObjectUtil.Find<UILabel>("nullTxt", t);
		
		
        // Base setup runs after every field is bound.
        base.Initialite(buttonType, tips);
    }
}
