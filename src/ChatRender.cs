/*
 * Renders one chat message row from a MsgBody and turns a tap on the sender's portrait into a
 * private-chat invitation. After a confirm popup, ChooseDelegate stores the message on
 * ChatUI.msgbdy and switches ChatUI to index 2. That setter reloads the private list with this
 * sender as the target.
 */
using UnityEngine;

public class ChatRender : UITemplate
{
	private UILabel nameTxt;
    private UILabel descTxt;
    private UILabel timeTxt;
    private UILabel lvTxt;
    private UISprite heroImg;
    public UIEventListener skillvpBNListener;
    
    private MsgBody pdata;
	
    /// <summary>
    /// Shared by every row and flipped on each data bind, so it alternates as the rows are filled.
    /// </summary>
    public static bool isShowBg = true;

	protected override void Initialite ()
	{
		base.Initialite ();
        Transform item = base.transform;
        this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", item).GetComponent<UILabel>();
        this.descTxt = ObjectUtil.Find<UILabel>("descTxt", item).GetComponent<UILabel>();
        this.timeTxt = ObjectUtil.Find<UILabel>("timeTxt", item).GetComponent<UILabel>();
        this.lvTxt = ObjectUtil.Find<UILabel>("lvTxt", item).GetComponent<UILabel>();
        this.heroImg = ObjectUtil.Find<UISprite>("heroImg", item).GetComponent<UISprite>();
        this.skillvpBNListener = UIEventListener.Get(this.heroImg.gameObject);
        this.skillvpBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
	}

	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		base.ButtonClickHandler (go);
        // Nothing happens unless ChatUI is open, and tapping your own message is ignored.
        if(ChatUI.instance == null){
            return;
        }
        if(pdata.mUid == Profile.Instance.user.id){
            return;
        }
        UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("faqisiliao"), null, null, ChooseDelegate);
        

	}
    protected void ChooseDelegate(GameObject go, bool confirm){
            if(confirm){
                // ChatUI may have closed while the popup was up, which is why it is checked again
                // here.
                if(ChatUI.instance == null){
                    return;
                }
                ChatUI.instance.msgbdy = pdata;
                ChatUI.instance.currentSelectIndex = 2;
            }
        }

	protected override void OnDataChange (object objData)
	{
        // Data that is not a MsgBody leaves the labels as they were.
        pdata = objData as MsgBody;
        if (this.pdata == null)
        {
            return;
        }
        nameTxt.text = pdata.mName;
        descTxt.text = pdata.GetContent();
        timeTxt.text = pdata.GetTime();
        heroImg.spriteName = pdata.mIcon;
        lvTxt.text = pdata.mLevel.ToString();
        isShowBg=!isShowBg;
	}
}
