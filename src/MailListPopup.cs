/*
 * Lists the player's mails in a modal popup. Initialite requests the inbox through RpcMailinbox.
 * refresh drops expired mails, sorts the rest, fills the list and shows the empty-box label when
 * nothing remains.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class MailListPopup : BaseMailListPopup,IModal {
	public static MailListPopup instance;

	public List<UserMailData> mails = new List<UserMailData>();

	protected override void Initialite()
	{
		base.Initialite();

		instance = this;

		mailList.CellRenderName = "MailCellRender";

		setFont();

		StartCoroutine(new RpcMailinbox().execute());

	}

	public void setFont()
	{
		label.text = Localization.Get("mailBox");
		noneLabel.text = Localization.Get("mailNone");
	}



	public void refresh()
	{




		// A mail with an expTime of 0 or less never expires. A positive expTime at or before now
		// removes the mail.
		mails.RemoveAll(a=>{return a.expTime <= TimeUtil.GetNowInt() && a.expTime > 0;});
		// Sorts descending by sendTime times (2 minus the status value): a status of 0 doubles the
		// key, and a status of 1 keeps it as it is.
		mails.Sort(delegate(UserMailData x ,UserMailData y ){return Comparer.Default.Compare(y.sendTime * ( -(int)y.status + 2), x.sendTime * ( -(int)x.status + 2) );});

		mailList.setData(mails,true);

		noneLabel.gameObject.gameObject.SetActive(mails.Count <= 0);
	}



	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if(go.gameObject == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
	}

}
