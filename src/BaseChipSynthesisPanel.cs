/*
 * Binds the widgets of a panel made of three parts: a scrolling list on the right, four option
 * tabs, and an animated left detail area with price, ownership, name, description, and synthesize
 * and sell buttons. The prefab is loaded under the panel's transform first, then each part is
 * found by a path relative to it. The close, synthesize and sell buttons all go to the shared
 * ButtonClickHandler, and the list reports to OnContentUpdate. OnCellDestroyed releases these
 * references again before the base teardown.
 */
using UnityEngine;

public class BaseChipSynthesisPanel : UIBase
{
    public UILoopDraggablePanel list;
    public UILabel nullTxt;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIGroup options;
    public TabRender bngcell2;
    public TabRender bngcell3;
    public TabRender bngcell0;
    public TabRender bngcell1;
    public TweenPosition leftAnimation;
    public UILabel price;
    public UILabel priceTxt;
    public UILabel ownTxt;
    public UIZoomButton synBN;
    public UIEventListener synBNListener;
    public UIZoomButton sellBN;
    public UIEventListener sellBNListener;
    public UILabel nameTxt;
    public UILabel desText;
    public UIItemIcon descIcon;
    public UILabel synTxt;
    public UILabel synTxt1;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        // The default ChipSynthesisPanel prefab path is used only when assetId is null.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/ChipSynthesisPanel", t, true);
        // The list is found at RightContent/List and dereferenced right away with no null check,
        // so the prefab must provide it.
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("RightContent/List", t);
        this.list.PrefabPath = "Cell/ChipSynthesisPanel_List_Cell";
        // += adds this handler alongside any existing subscribers of the list.
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        // nullTxt and closeBN sit in RightContent next to the list.
        this.nullTxt = ObjectUtil.Find<UILabel>("RightContent/nullTxt", t);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("RightContent/closeBN", t);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        // The four tabs are bound in the order 2, 3, 0, 1 as they appear under options; each field
        // is matched to its child by name, not by binding order.
        this.options = ObjectUtil.Find<UIGroup>("options", t);
        this.bngcell2 = ObjectUtil.Find<TabRender>("options/bngcell2", t);
        this.bngcell3 = ObjectUtil.Find<TabRender>("options/bngcell3", t);
        this.bngcell0 = ObjectUtil.Find<TabRender>("options/bngcell0", t);
        this.bngcell1 = ObjectUtil.Find<TabRender>("options/bngcell1", t);
        // leftAnimation is the TweenPosition on the LeftAnimation root; every left-side widget
        // below is found under LeftAnimation/LeftContent.
        this.leftAnimation = ObjectUtil.Find<TweenPosition>("LeftAnimation", t);
        // price and priceTxt are two separate labels, bound from the children Price and priceTxt.
        this.price = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/Price", t);
        this.priceTxt = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/priceTxt", t);
        this.ownTxt = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/ownTxt", t);
        this.synBN = ObjectUtil.Find<UIZoomButton>("LeftAnimation/LeftContent/synBN", t);
        // synBN and sellBN are each wired only when present, and both share the one click handler.
        if (this.synBN != null)
        {
            this.synBNListener = UIEventListener.Get(this.synBN.gameObject);
            this.synBNListener.onClick = this.ButtonClickHandler;
        }
        this.sellBN = ObjectUtil.Find<UIZoomButton>("LeftAnimation/LeftContent/sellBN", t);
        if (this.sellBN != null)
        {
            this.sellBNListener = UIEventListener.Get(this.sellBN.gameObject);
            this.sellBNListener.onClick = this.ButtonClickHandler;
        }
        this.nameTxt = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/nameTxt", t);
        this.desText = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/DesText", t);
        // descIcon is an item icon widget, bound like the labels without any event wiring.
        this.descIcon = ObjectUtil.Find<UIItemIcon>("LeftAnimation/LeftContent/descIcon", t);
        this.synTxt = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/synTxt", t);
        this.synTxt1 = ObjectUtil.Find<UILabel>("LeftAnimation/LeftContent/synTxt1", t);
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Clears the widget fields, including leftAnimation, before the base teardown; the listener
    /// fields stay set.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.list = null;
        this.nullTxt = null;
        this.closeBN = null;
        this.options = null;
        this.bngcell2 = null;
        this.bngcell3 = null;
        this.bngcell0 = null;
        this.bngcell1 = null;
        this.leftAnimation = null;
        this.price = null;
        this.priceTxt = null;
        this.ownTxt = null;
        this.synBN = null;
        this.sellBN = null;
        this.nameTxt = null;
        this.desText = null;
        this.descIcon = null;
        this.synTxt = null;
        this.synTxt1 = null;
        base.OnCellDestroyed();
    }
}
