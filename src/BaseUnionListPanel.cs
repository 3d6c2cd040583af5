/*
 * Binds the union list panel, whose widgets all sit under a TweenSpt child. They are a looping
 * item list, a search input, labels, and four buttons: search, create, more and refresh. Every
 * button shares the inherited ButtonClickHandler, and the list reports updates through
 * OnContentUpdate. OnCellDestroyed later clears the widget fields before the base cleanup.
 */
using UnityEngine;

/// <summary>
/// BaseUnionListPanel.cs
/// </summary>

public class BaseUnionListPanel : UIBase
{
    public UILoopDraggablePanel itemList;
    public UIInput inputItem;
    public UIZoomButton searchBN;
    public UIEventListener searchBNListener;
    public UIZoomButton createBN;
    public UIEventListener createBNListener;
    public UILabel t3;
    public UILabel t1;
    public UILabel t2;
    public UILabel nullTxt;
    public UIZoomButton moreBN;
    public UIEventListener moreBNListener;
    public UIZoomButton refreshBN;
    public UIEventListener refreshBNListener;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionListPanel", t, true);
		
        // Every lookup includes the TweenSpt prefix. Moving widgets out of that node in the prefab
        // would leave these fields null, and for itemList the next line would throw.
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("TweenSpt/itemList", t);
        itemList.PrefabPath = "Cell/UnionListPanel_ItemList_Cell";
        // The += adds this subscription to any handlers already on the panel.
        itemList.onContentUpdate += OnContentUpdate;
		
        // The input is only found here; this method does not read its text.
        inputItem = ObjectUtil.Find<UIInput>("TweenSpt/InputItem", t);
		
        searchBN = ObjectUtil.Find<UIZoomButton>("TweenSpt/searchBN", t);
        if (searchBN != null)
        { 
            searchBNListener = UIEventListener.Get (searchBN.gameObject);
            // Each button is optional: the null check skips the wiring when the node is absent.
            searchBNListener.onClick = ButtonClickHandler;
        }
		
        createBN = ObjectUtil.Find<UIZoomButton>("TweenSpt/createBN", t);
        if (createBN != null)
        { 
            createBNListener = UIEventListener.Get (createBN.gameObject);
            createBNListener.onClick = ButtonClickHandler;
        }
		
        t3 = ObjectUtil.Find<UILabel>("TweenSpt/t3", t);
		
        t1 = ObjectUtil.Find<UILabel>("TweenSpt/t1", t);
		
        t2 = ObjectUtil.Find<UILabel>("TweenSpt/t2", t);
		
        nullTxt = ObjectUtil.Find<UILabel>("TweenSpt/nullTxt", t);
		
        moreBN = ObjectUtil.Find<UIZoomButton>("TweenSpt/moreBN", t);
        if (moreBN != null)
        { 
            moreBNListener = UIEventListener.Get (moreBN.gameObject);
            moreBNListener.onClick = ButtonClickHandler;
        }
		
        refreshBN = ObjectUtil.Find<UIZoomButton>("TweenSpt/refreshBN", t);
        if (refreshBN != null)
        { 
            refreshBNListener = UIEventListener.Get (refreshBN.gameObject);
            refreshBNListener.onClick = ButtonClickHandler;
        }
		
		
        base.Initialite(buttonType, tips);
    }
	
    protected override void OnCellDestroyed()
    {
        // Clears the widget fields; the listener fields keep their references.
        itemList = null;
		
        inputItem = null;
		
        searchBN = null;
		
        createBN = null;
		
        t3 = null;
		
        t1 = null;
		
        t2 = null;
		
        nullTxt = null;
		
        moreBN = null;
		
        refreshBN = null;
		

        base.OnCellDestroyed();
    }
}
