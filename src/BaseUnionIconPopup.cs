/*
 * Binds the union icon popup. It loads the prefab, finds two labels, a looping list and the close
 * button, and hooks the list up to OnContentUpdate. OnCellDestroyed later drops these references
 * before handing off to the base.
 */
using UnityEngine;

/// <summary>
/// BaseUnionIconPopup.cs
/// </summary>

public class BaseUnionIconPopup : UIBase
{
    public UILabel tipTxt;
    public UILabel titleTxt;
    public UILoopDraggablePanel list;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionIconPopup", t, true);
		
        tipTxt = ObjectUtil.Find<UILabel>("tipTxt", t);
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        list = ObjectUtil.Find<UILoopDraggablePanel>("List", t);
        // The list is used without a null check, so the prefab must contain a List node. Each cell
        // is built from this prefab path.
        list.PrefabPath = "Cell/UnionIconPopup_List_Cell";
        list.onContentUpdate += OnContentUpdate;
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
		
        base.Initialite(buttonType, tips);
    }
	
    protected override void OnCellDestroyed()
    {
        // Drops the widget references bound in Initialite, then lets the base cleanup run.
        tipTxt = null;
		
        titleTxt = null;
		
        list = null;
		
        closeBN = null;
		

        base.OnCellDestroyed();
    }
}
