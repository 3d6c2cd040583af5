/*
 * Binds the union war award recort popup, a plain list view. It loads the prefab, finds the close
 * button, a title, a looping item list and nullTxt, and clears them again in OnCellDestroyed. Its
 * widgets match the war count popup's; only the prefab and cell paths differ.
 */
using UnityEngine;

/// <summary>
/// BaseUnionWarAwardRecortPopup.cs
/// </summary>

public class BaseUnionWarAwardRecortPopup : UIBase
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
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionWarAwardRecortPopup", t, true);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
        // The cell prefab path is the only difference from the count popup's list wiring. The list
        // must exist, because it is not null-checked.
        itemList.PrefabPath = "Cell/UnionWarAwardRecortPopup_ItemList_Cell";
        itemList.onContentUpdate += OnContentUpdate;
		
        nullTxt = ObjectUtil.Find<UILabel>("nullTxt", t);
		
		
        base.Initialite(buttonType, tips);
    }
	
    protected override void OnCellDestroyed()
    {
        // Clears the four widget fields before the base cleanup.
        closeBN = null;
		
        titleTxt = null;
		
        itemList = null;
		
        nullTxt = null;
		

        base.OnCellDestroyed();
    }
}
