/*
 * Binds the widgets of a chat screen. After loading the chat prefab under its transform, it looks
 * up a chat list, an input row, a send button and three tab renderers, all nested under
 * leftAnchor/TweenSpt. Both buttons go to the shared ButtonClickHandler and the list reports to
 * OnContentUpdate; OnCellDestroyed later clears the same fields.
 */
using UnityEngine;

public class BaseChatUI : UIBase
{
    public UIAnchor leftAnchor;
    public UIZoomButton btnChat;
    public UIEventListener btnChatListener;
    public UILoopDraggablePanel chatList;
    public UILabel inputTxt;
    public UISprite heroImg;
    public UISprite sprite;
    public UIZoomButton sendBN;
    public UIEventListener sendBNListener;
    public UILabel tipTxt;
    public UIGroup topBtns;
    public TabRender btnUnion;
    public TabRender btnPrivate;
    public TabRender btnWorld;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        // Loaded first so the lookups below resolve under t; a null assetId selects the default
        // ChatUI prefab.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/ChatUI", t, true);
        this.leftAnchor = ObjectUtil.Find<UIAnchor>("leftAnchor", t);
        this.btnChat = ObjectUtil.Find<UIZoomButton>("leftAnchor/TweenSpt/BtnChat", t);
        // btnChat is wired only if found; a missing button leaves btnChatListener unset rather
        // than throwing.
        if (this.btnChat != null)
        {
            this.btnChatListener = UIEventListener.Get(this.btnChat.gameObject);
            this.btnChatListener.onClick = this.ButtonClickHandler;
        }
        this.chatList = ObjectUtil.Find<UILoopDraggablePanel>("leftAnchor/TweenSpt/chatList", t);
        // chatList is used without a null check, so the prefab must contain it; its cells come
        // from the ChatUI_ChatList_Cell prefab.
        this.chatList.PrefabPath = "Cell/ChatUI_ChatList_Cell";
        this.chatList.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.inputTxt = ObjectUtil.Find<UILabel>("leftAnchor/TweenSpt/InputItem/inputTxt", t);
        this.heroImg = ObjectUtil.Find<UISprite>("leftAnchor/TweenSpt/InputItem/heroImg", t);
        // The field sprite is bound from the child named Sprite, which sits beside heroImg and
        // inputTxt inside InputItem.
        this.sprite = ObjectUtil.Find<UISprite>("leftAnchor/TweenSpt/InputItem/Sprite", t);
        this.sendBN = ObjectUtil.Find<UIZoomButton>("leftAnchor/TweenSpt/sendBN", t);
        if (this.sendBN != null)
        {
            this.sendBNListener = UIEventListener.Get(this.sendBN.gameObject);
            this.sendBNListener.onClick = this.ButtonClickHandler;
        }
        this.tipTxt = ObjectUtil.Find<UILabel>("leftAnchor/TweenSpt/tipTxt", t);
        this.topBtns = ObjectUtil.Find<UIGroup>("leftAnchor/TweenSpt/topBtns", t);
        // The three tabs are children of topBtns; they are bound as TabRender fields but get no
        // click wiring here.
        this.btnUnion = ObjectUtil.Find<TabRender>("leftAnchor/TweenSpt/topBtns/BtnUnion", t);
        this.btnPrivate = ObjectUtil.Find<TabRender>("leftAnchor/TweenSpt/topBtns/BtnPrivate", t);
        this.btnWorld = ObjectUtil.Find<TabRender>("leftAnchor/TweenSpt/topBtns/BtnWorld", t);
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Clears every widget field before the base teardown; the two listener fields are not cleared.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.leftAnchor = null;
        this.btnChat = null;
        this.chatList = null;
        this.inputTxt = null;
        this.heroImg = null;
        this.sprite = null;
        this.sendBN = null;
        this.tipTxt = null;
        this.topBtns = null;
        this.btnUnion = null;
        this.btnPrivate = null;
        this.btnWorld = null;
        base.OnCellDestroyed();
    }
}
