/*
 * Binds the union war award popup. After loading the prefab it finds a title, a looping item list,
 * the nullTxt label and two buttons, close and recortBN, both routed to ButtonClickHandler. The
 * list builds its cells from its own prefab and sends its updates to OnContentUpdate.
 * OnCellDestroyed clears these fields.
 */
using UnityEngine;

/// <summary>
/// BaseUnionWarAwardPopup.cs
/// </summary>

public class BaseUnionWarAwardPopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel titleTxt;
    public UILoopDraggablePanel itemList;
    public UILabel nullTxt;
    public UIZoomButton recortBN;
    public UIEventListener recortBNListener;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionWarAwardPopup", t, true);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
        itemList.PrefabPath = "Cell/UnionWarAwardPopup_ItemList_Cell";
        itemList.onContentUpdate += OnContentUpdate;
		
        // nullTxt is only found here; nothing in this method shows or hides it.
        nullTxt = ObjectUtil.Find<UILabel>("nullTxt", t);
		
        // recortBN is wired the same way as closeBN, so both depend on ButtonClickHandler telling
        // their GameObjects apart.
        recortBN = ObjectUtil.Find<UIZoomButton>("recortBN", t);
        if (recortBN != null)
        { 
            recortBNListener = UIEventListener.Get (recortBN.gameObject);
            recortBNListener.onClick = ButtonClickHandler;
        }
		
		
        base.Initialite(buttonType, tips);
    }
	
    /// <summary>
    /// Nulls the five widget fields, then calls the base.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        closeBN = null;
		
        titleTxt = null;
		
        itemList = null;
		
        nullTxt = null;
		
        recortBN = null;
		

        base.OnCellDestroyed();
    }
}
