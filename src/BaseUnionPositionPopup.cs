/*
 * Binds the union position popup. It loads the prefab, finds a title label and three buttons (up,
 * down and close), and wires each button that is present to the shared ButtonClickHandler. Unlike
 * the list popups, it does not override OnCellDestroyed.
 */
using UnityEngine;

/// <summary>
/// BaseUnionPositionPopup.cs
/// </summary>

public class BaseUnionPositionPopup : UIBase
{
    public UIZoomButton upBN;
    public UIEventListener upBNListener;
    public UIZoomButton downBN;
    public UIEventListener downBNListener;
    public UILabel titleTxt;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionPositionPopup", t, true);
		
        upBN = ObjectUtil.Find<UIZoomButton>("upBN", t);
        if (upBN != null)
        { 
            upBNListener = UIEventListener.Get (upBN.gameObject);
            // upBN and downBN both end up in ButtonClickHandler; the GameObject passed to it is
            // what separates them.
            upBNListener.onClick = ButtonClickHandler;
        }
		
        downBN = ObjectUtil.Find<UIZoomButton>("downBN", t);
        if (downBN != null)
        { 
            downBNListener = UIEventListener.Get (downBN.gameObject);
            downBNListener.onClick = ButtonClickHandler;
        }
		
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
		
        // Base setup runs last, after the buttons are wired.
        base.Initialite(buttonType, tips);
    }
}
