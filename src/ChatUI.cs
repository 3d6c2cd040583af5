/*
 * Drives the chat window's three tabs: index 0 is world, 1 is union and 2 is private, and the
 * server and dataCache see each as type index+1. Setting currentSelectIndex highlights the tab and
 * reloads its list through updateData, which ignores any type other than the open tab. send checks
 * union membership and the private target, then posts the trimmed text with RpcChatsend. Opening
 * the window hides the main screen's chat button, and Terminate shows it again.
 */
using System;
using UnityEngine;

public class ChatUI : BaseChatUI
{
	public UIInput inputItem;
	
	public static ChatUI instance;
	
	private int _currentSelectIndex;
	
	public UIEventListener inputListener;
	
	/// <summary>
	/// The private-chat target, set from a tapped message. The world and union tabs clear it, and
	/// send uses its mUid as the recipient.
	/// </summary>
	public MsgBody msgbdy=null;

    public int currentSelectIndex
    {
        get
        {
            return this._currentSelectIndex;
        }
        set
        {
			this._currentSelectIndex = value;
			this.topBtns.SetSelected(currentSelectIndex);
			this.updateData(currentSelectIndex+1);
        }
    }
	
	protected override void Initialite ()
	{
		base.Initialite ();
		instance=this;
		inputItem=ObjectUtil.Find<UIInput>("leftAnchor/TweenSpt/InputItem",this.transform);
		chatList.CellRenderName="ChatRender";
		MainUI.instance.btnChat.gameObject.SetActive(false);
		setFont();
		currentSelectIndex=0;
		this.topBtns.onContentClick=(UIGroup.OnContentClick)Delegate.Combine(this.topBtns.onContentClick, new UIGroup.OnContentClick(this.TabClickHandler));
		inputListener=UIEventListener.Get(inputItem.gameObject);
        inputListener.onClick=ButtonClickHandler;
		inputItem.onSubmit.Add(new EventDelegate(this,"sendOrClose"));
		sendBN.text=Localization.Get("chatbnsend");
		// History from Profile.chatRecord is loaded only while the world list is still empty, so
		// reopening the window does not add it twice.
		if(dataCache.Instance.msgListWorld.Count <= 0){
			ChatClient.Instance.textRecordDecode(Profile.Instance.chatRecord);
		}
	}

	public void onData(int type){
		updateData(type);
	}
	
	protected override void ButtonClickHandler (GameObject go)
	{
		if (go == inputItem.gameObject) {
			// Index 2 is the private tab; without a target, the player is told to pick one first.
			if(currentSelectIndex == 2 && msgbdy == null){
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("chatevent2"));
				return;
			}
		}else if(go == sendBN.gameObject){
			this.send();
		}else if(go == btnChat.gameObject){
			UIManager.Close(this);
		}
	}
	
	private void sendOrClose(){
		string str = inputItem.value;
		// Line breaks typed into the field become spaces or are removed.
		str = str.Replace("\n"," ");
		str = str.Replace("\r",string.Empty);
		inputItem.value =str ;
	}
	
	private void send(){
		// Type 2 is union chat, which is refused when unionId is 0 or less.
		if (Profile.Instance.user.unionId <= 0 && currentSelectIndex + 1 == 2)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("unionEvent1"));
			return;
		}
		
		string contentstr =inputItem.value;
		contentstr = contentstr.Trim();
		// uid stays 0 for world and union messages.
		int uid = 0;
		if(currentSelectIndex + 1 == 3){
			if(msgbdy != null){
				uid=msgbdy.mUid;
			}else{
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("chatevent2"));
				return;
			}
		}
		
		// Input that is empty after trimming is dropped, and the field is not cleared.
		if(contentstr.Length<=0 ){
			return;
		}
		inputItem.value=string.Empty;
	
		new RpcChatsend(currentSelectIndex + 1,uid,contentstr).GetRequest();
	}
	
	public void updateData(int type){
		if(type==(currentSelectIndex+1)){
			if(type == 1){
				chatList.setData(dataCache.Instance.msgListWorld,true);
				msgbdy=null;
				heroImg.gameObject.SetActive(false);
				sprite.gameObject.SetActive(false);
			}
			if(type == 2){
				chatList.setData(dataCache.Instance.msgListUnion,true);
				msgbdy=null;
				heroImg.gameObject.SetActive(false);
				sprite.gameObject.SetActive(false);
			}
			if(type == 3){
				chatList.setData(dataCache.Instance.msgListUser,true);
				// The target portrait is shown only once a target exists.
				if(msgbdy != null){
					heroImg.spriteName=msgbdy.mIcon;
					heroImg.gameObject.SetActive(true);
					sprite.gameObject.SetActive(true);
				}
			}
			
			chatList.SetDragAmount(1f,false);
		}
	}
	
	private void setFont(){
		UILabel label = this.btnWorld.label;
		string text = Localization.Get("chatbtnWorld");
		btnWorld.selectLabel.text = text;
		label.text = text;
		label = this.btnUnion.label;
		text = Localization.Get("chatbtnUnion");
		btnUnion.selectLabel.text = text;
		label.text = text;
		label = this.btnPrivate.label;
		text = Localization.Get("chatbtnPrivate");
		btnPrivate.selectLabel.text = text;
		label.text = text;
	}
	
	public void TabClickHandler(UIGroup content, GameObject gameObj)
	{
		base.ButtonClickHandler (gameObj);
		this.currentSelectIndex = this.topBtns.selectIndex;
	}

	protected override void Terminate ()
	{
		if(MainUI.instance){
			MainUI.instance.btnChat.gameObject.SetActive(true);
		}
		base.Terminate ();
		instance=null;
	}
}
