/*
 * Shows one row of the mail list from a mail record, and opens the detail popup when the row is
 * clicked. Initialite finds the child widgets and hooks the click. OnDataChange fills in the
 * title, sender, send time and read icon. The click handler passes the stored mail to
 * MailDetailPopup.
 */
using UnityEngine;
using System;

public class MailCellRender : UITemplate
{

	public UISprite icon;
	public UISprite classImg;
	public UILabel TitleLabel;
	public UILabel SenderLabel;
	public UILabel SendTimeLabel;
	public UIEventListener btnOpenHandler;

	public UserMailData userMail;

	protected override void Initialite()
	{
		base.Initialite();

		Transform form = base.transform;

		icon = ObjectUtil.Find<UISprite>("ItemIcon/Icon",form).GetComponent<UISprite>();
		classImg = ObjectUtil.Find<UISprite>("ItemIcon/classImg",form).GetComponent<UISprite>();
		TitleLabel = ObjectUtil.Find<UILabel>("TitleLabel",form).GetComponent<UILabel>();
		SenderLabel = ObjectUtil.Find<UILabel>("SenderLabel",form).GetComponent<UILabel>();
		SendTimeLabel = ObjectUtil.Find<UILabel>("SendTimeLabel",form).GetComponent<UILabel>();

		// The listener is on the row's own GameObject, so a click anywhere on the row opens the
		// mail.
		btnOpenHandler = UIEventListener.Get(gameObject);
		btnOpenHandler.onClick += ButtonClickHandler;
	}

	protected override  void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
	
		MailDetailPopup instance = UIManager.Open<MailDetailPopup>();
		
		instance.umd = userMail;
		// The mail is assigned and the popup hidden before Send(1), because Send reads umd to
		// decide whether to show the popup at once.
		instance.gameObject.SetActive (false);

		instance.Send(1);
	}

	protected override void OnDataChange(object data)
	{
		if (data is UserMailDataBase)
		{

			userMail = data as UserMailData;
			TitleLabel.text = userMail.title;
			SenderLabel.text = string.Format (Localization.Get ("mailSenderWhite"),userMail.sender);
			// A nonzero template id replaces the title and sender with the template's values, but
			// only when mailTemplateDictionary holds that id.
			if (userMail.tplId != 0)
			{
				PostInfoData postData = null;
				if (StaticData.Instance.mailTemplateDictionary.ContainsKey(userMail.tplId))
				{
					postData = StaticData.Instance.mailTemplateDictionary[userMail.tplId];
				}
				if (postData !=null)
				{
					TitleLabel.text = postData.title;
					SenderLabel.text = string.Format (Localization.Get ("mailSenderWhite"),postData.addresser);
				}
			}
			DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			// Appending seven zeros turns seconds into 100-nanosecond ticks: a sendTime of 60
			// gives 600000000 ticks, which is 60 seconds after the local-time epoch.
			long lTime = long.Parse(userMail.sendTime + "0000000");
			TimeSpan toNow = new TimeSpan(lTime);
			SendTimeLabel.text = dtStart.Add(toNow).ToString("yyyy-MM-dd HH:mm:ss");

			icon.atlas = Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
			// The icon name follows the status: UnRead picks "mailUnread", any other status picks
			// "mailRead".
			icon.spriteName = userMail.status == DataStatus.UnRead?"mailUnread":"mailRead";
		}
	}
}
