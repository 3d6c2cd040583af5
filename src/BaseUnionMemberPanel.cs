/*
 * Binds the union member panel, the largest of these views. After loading its prefab it finds a
 * member list, a level bar and its label, and a set of buttons split between the root and a Sprite
 * child. Every button goes through the same ButtonClickHandler, so one method serves apply, leave,
 * dismiss, donate, edit, save, war and the rest. The note editor widgets sit under Sprite/editSpt,
 * so they follow that node's active state. OnCellDestroyed nulls each widget field before the base
 * cleanup.
 */
using UnityEngine;

/// <summary>
/// BaseUnionMemberPanel.cs
/// </summary>

public class BaseUnionMemberPanel : UIBase
{
    public UIZoomButton applyBN;
    public UIEventListener applyBNListener;
    public UILoopDraggablePanel itemList;
    public UILabel infoTxt;
    public UISlider lvBar;
    public UILabel lvrBaTxt;
    public UIZoomButton descBN;
    public UIEventListener descBNListener;
    public UIZoomButton leaveBN;
    public UIEventListener leaveBNListener;
    public UIZoomButton dismissBN;
    public UIEventListener dismissBNListener;
    public UIZoomButton unionBN;
    public UIEventListener unionBNListener;
    public UIZoomButton chaosBN;
    public UIEventListener chaosBNListener;
    public UIZoomButton donateBN;
    public UIEventListener donateBNListener;
    public UIZoomButton boonBN;
    public UIEventListener boonBNListener;
    public Transform editSpt;
    public UIInput inputItem;
    public UIZoomButton saveBN;
    public UIEventListener saveBNListener;
    public UILabel notePreTxt;
    public UIZoomButton editBN;
    public UIEventListener editBNListener;
    public UIZoomButton warBN;
    public UIEventListener warBNListener;
    public UILabel noteTxt;
    public UISprite memberSpt;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        // When assetId is set it swaps in another prefab, which must keep these node paths because
        // each lookup below is relative to this transform.
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionMemberPanel", t, true);
		
        // Each button is null-checked on its own, so a prefab may leave any of them out; the field
        // and its listener then stay null.
        applyBN = ObjectUtil.Find<UIZoomButton>("applyBN", t);
        if (applyBN != null)
        { 
            applyBNListener = UIEventListener.Get (applyBN.gameObject);
            applyBNListener.onClick = ButtonClickHandler;
        }
		
        // Unlike the buttons, itemList has no null check. A prefab without it throws here, and the
        // rest of the setup, including base.Initialite, never runs.
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("itemList", t);
        itemList.PrefabPath = "Cell/UnionMemberPanel_ItemList_Cell";
        itemList.onContentUpdate += OnContentUpdate;
		
        infoTxt = ObjectUtil.Find<UILabel>("infoTxt", t);
		
        // lvBar and lvrBaTxt are found here but given no values in this method.
        lvBar = ObjectUtil.Find<UISlider>("lvBar", t);
		
        lvrBaTxt = ObjectUtil.Find<UILabel>("lvrBaTxt", t);
		
        descBN = ObjectUtil.Find<UIZoomButton>("descBN", t);
        if (descBN != null)
        { 
            descBNListener = UIEventListener.Get (descBN.gameObject);
            descBNListener.onClick = ButtonClickHandler;
        }
		
        leaveBN = ObjectUtil.Find<UIZoomButton>("leaveBN", t);
        if (leaveBN != null)
        { 
            leaveBNListener = UIEventListener.Get (leaveBN.gameObject);
            leaveBNListener.onClick = ButtonClickHandler;
        }
		
        dismissBN = ObjectUtil.Find<UIZoomButton>("dismissBN", t);
        if (dismissBN != null)
        { 
            dismissBNListener = UIEventListener.Get (dismissBN.gameObject);
            dismissBNListener.onClick = ButtonClickHandler;
        }
		
        unionBN = ObjectUtil.Find<UIZoomButton>("unionBN", t);
        if (unionBN != null)
        { 
            unionBNListener = UIEventListener.Get (unionBN.gameObject);
            unionBNListener.onClick = ButtonClickHandler;
        }
		
        // From here on the buttons live under the Sprite child rather than the root, so their
        // paths carry that prefix.
        chaosBN = ObjectUtil.Find<UIZoomButton>("Sprite/chaosBN", t);
        if (chaosBN != null)
        { 
            chaosBNListener = UIEventListener.Get (chaosBN.gameObject);
            chaosBNListener.onClick = ButtonClickHandler;
        }
		
        donateBN = ObjectUtil.Find<UIZoomButton>("Sprite/donateBN", t);
        if (donateBN != null)
        { 
            donateBNListener = UIEventListener.Get (donateBN.gameObject);
            donateBNListener.onClick = ButtonClickHandler;
        }
		
        boonBN = ObjectUtil.Find<UIZoomButton>("Sprite/boonBN", t);
        if (boonBN != null)
        { 
            boonBNListener = UIEventListener.Get (boonBN.gameObject);
            boonBNListener.onClick = ButtonClickHandler;
        }
		
        // editSpt is looked up as a bare Transform. InputItem and saveBN below are its children,
        // so deactivating editSpt also hides them.
        editSpt = ObjectUtil.Find<Transform>("Sprite/editSpt", t);
		
        inputItem = ObjectUtil.Find<UIInput>("Sprite/editSpt/InputItem", t);
		
        // saveBN shares the common click handler with editBN; the handler decides what each one
        // does, not this wiring.
        saveBN = ObjectUtil.Find<UIZoomButton>("Sprite/editSpt/saveBN", t);
        if (saveBN != null)
        { 
            saveBNListener = UIEventListener.Get (saveBN.gameObject);
            saveBNListener.onClick = ButtonClickHandler;
        }
		
        notePreTxt = ObjectUtil.Find<UILabel>("Sprite/notePreTxt", t);
		
        editBN = ObjectUtil.Find<UIZoomButton>("Sprite/editBN", t);
        if (editBN != null)
        { 
            editBNListener = UIEventListener.Get (editBN.gameObject);
            editBNListener.onClick = ButtonClickHandler;
        }
		
        warBN = ObjectUtil.Find<UIZoomButton>("Sprite/warBN", t);
        if (warBN != null)
        { 
            warBNListener = UIEventListener.Get (warBN.gameObject);
            warBNListener.onClick = ButtonClickHandler;
        }
		
        noteTxt = ObjectUtil.Find<UILabel>("Sprite/noteTxt", t);
		
        // memberSpt is found at the root, outside Sprite.
        memberSpt = ObjectUtil.Find<UISprite>("memberSpt", t);
		
		
        base.Initialite(buttonType, tips);
    }
	
    /// <summary>
    /// Clears all twenty widget fields set in Initialite; the eleven listener fields keep their
    /// values.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        applyBN = null;
		
        itemList = null;
		
        infoTxt = null;
		
        lvBar = null;
		
        lvrBaTxt = null;
		
        descBN = null;
		
        leaveBN = null;
		
        dismissBN = null;
		
        unionBN = null;
		
        chaosBN = null;
		
        donateBN = null;
		
        boonBN = null;
		
        editSpt = null;
		
        inputItem = null;
		
        saveBN = null;
		
        notePreTxt = null;
		
        editBN = null;
		
        warBN = null;
		
        noteTxt = null;
		
        memberSpt = null;
		

        // Runs after the fields are cleared, so the base cleanup already sees them as null.
        base.OnCellDestroyed();
    }
}
