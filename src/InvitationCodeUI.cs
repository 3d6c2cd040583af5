/*
 * Invitation code popup. It shows the player's own code with a copy-to-clipboard button, and sends
 * a code typed by the player through RpcInvitecodeusecode. On setup it shows any cached code and
 * requests fresh info for the user id. The static instance exposes the open popup until Terminate
 * clears it.
 */
using System.Collections;
using UnityEngine;

public class InvitationCodeUI : BaseInvitationCodeUI, IModal
{
	public static  InvitationCodeUI instance;
	
	protected override void Initialite ()
	{
		base.Initialite ();
		instance = this;
		request();
		setFont ();
	}
	
	private void setFont ()
	{				
		title1.text = Localization.Get ("invitationTitle1");
		title2.text = Localization.Get ("invitationTitle2");	
		action1.text = Localization.Get ("invitationBN1");
		action2.text = Localization.Get ("invitationBN2");
	}
	
	private void request()
	{
		// A cached code is shown right away, and the info request is started either way.
		if(Profile.Instance.userInviteCode!=null)
		{
			refresh();
		}
		StartCoroutine(GetInvitationCodeInfo());
	}
	
	private IEnumerator GetInvitationCodeInfo()
	{		
		yield return StartCoroutine(new RpcInvitecodegetinfo(Profile.Instance.user.id).execute());	
	}
	
	public void refresh ()
	{				
		inputTxt2.text = Profile.Instance.userInviteCode.code;
	}
		
	protected override void ButtonClickHandler (GameObject go)
	{			
		if(go==action1.gameObject)
		{
			// An empty input shows a tip instead of sending the code.
			if(inputTxt1.text==string.Empty)
			{
				UIManager.Open<PopTipUI> ().SetPopUI (Localization.Get ("invitationTips2"));
				return;
			}
			StartCoroutine (UseInvitationCode ());
		}
		if(go==action2.gameObject)
		{
			SDK.TrySetClipboardData(inputTxt2.text);
		}
		if(go==closeBtn.gameObject)
		{
			UIManager.Close(this);
		}	
	}
	
	private IEnumerator UseInvitationCode ()
	{
		yield return StartCoroutine (new RpcInvitecodeusecode (inputTxt1.text).execute ());			
	}
	
	protected override void Terminate ()
	{
		base.Terminate ();
		instance=null;
	}
}
