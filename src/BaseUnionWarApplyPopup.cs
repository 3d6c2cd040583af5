/*
 * Binds the union war apply popup, which holds two looping lists, itemList and fromlist, each with
 * its own cell prefab. It also finds a title, a description, a tip, an item icon and a close
 * button. Both lists subscribe the same OnContentUpdate, so one handler receives updates from
 * either list.
 */
using UnityEngine;

/// <summary>
/// BaseUnionWarApplyPopup.cs
/// </summary>

public class BaseUnionWarApplyPopup : UIBase
{
    public UILoopDraggablePanel itemList;
    public UILabel titleTxt;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel descTxt;
    public UIItemIcon itemIcon;
    public UILabel tipTxt;
    public UILoopDraggablePanel fromlist;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionWarApplyPopup", t, true);
		
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
        // Neither list is null-checked, so both nodes must exist in the prefab or Initialite
        // throws.
        itemList.PrefabPath = "Cell/UnionWarApplyPopup_ItemList_Cell";
        itemList.onContentUpdate += OnContentUpdate;
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        descTxt = ObjectUtil.Find<UILabel>("descTxt", t);
		
        // The icon is found by its exact node name, ItemIcon, which differs in case from the field
        // name.
        itemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", t);
		
        tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
		
        fromlist = ObjectUtil.Find<UILoopDraggablePanel>("fromlist", t);
        fromlist.PrefabPath = "Cell/UnionWarApplyPopup_Fromlist_Cell";
        fromlist.onContentUpdate += OnContentUpdate;
		
		
        base.Initialite(buttonType, tips);
    }
	
    protected override void OnCellDestroyed()
    {
        // Clears both lists and the other widget fields before the base cleanup; closeBNListener
        // is left set.
        itemList = null;
		
        titleTxt = null;
		
        closeBN = null;
		
        descTxt = null;
		
        itemIcon = null;
		
        tipTxt = null;
		
        fromlist = null;
		

        base.OnCellDestroyed();
    }
}
