/*
 * Binds the union kill popup. After loading the prefab it finds the close button, the title and
 * tip labels, and a looping item list. The list builds its cells from its own cell prefab and
 * sends its refreshes to OnContentUpdate. OnCellDestroyed clears the same references.
 */
using UnityEngine;

/// <summary>
/// BaseUnionKillPopup.cs
/// </summary>

public class BaseUnionKillPopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel titleTxt;
    public UILoopDraggablePanel itemList;
    public UILabel tipTxt;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionKillPopup", t, true);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
        // itemList is not null-checked, so a prefab without that node throws here before
        // base.Initialite runs.
        itemList.PrefabPath = "Cell/UnionKillPopup_ItemList_Cell";
        itemList.onContentUpdate += OnContentUpdate;
		
        tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
		
		
        base.Initialite(buttonType, tips);
    }
	
    protected override void OnCellDestroyed()
    {
        // Clears each widget found in Initialite, then defers to the base.
        closeBN = null;
		
        titleTxt = null;
		
        itemList = null;
		
        tipTxt = null;
		

        base.OnCellDestroyed();
    }
}
