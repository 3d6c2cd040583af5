using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Account inherit through the SDK: type 1 (settings) sets the inherit password, confirmed with the
/// verification code the phone gives; type 2 (login) takes over an account with its password. The SDK's answer
/// closes the popup on success or shows its message.
/// </summary>
public class InheritPopup : BaseInheritPopup, IModal
{
	private int type;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		okBN.text = Localization.Get("okBN");
		refreshBN.text = Localization.Get("inheritrefreshbn");
		SDK.dispatcher.AddEventListener(SDKEvent.GET_INHERITPWD, resultHandler);
		SDK.dispatcher.AddEventListener(SDKEvent.SET_INHERITPWD, resultHandler);
		SDK.dispatcher.AddEventListener(SDKEvent.GET_VerificationCode, codeHandler);
	}

	public void setPop(int type)
	{
		this.type = type;
		titleTxt.text = Localization.Get("inherittitle" + type);
		descTxt.text = Localization.Get("inheritdesc" + type);
		tipTxt.text = Localization.Get("inherittip" + type);
		inputTip.text = Localization.Get("inheritinputtip" + type);
		codeTip.text = Localization.Get("inheritcodetip");
		bool setting = type == 1;
		codeItem.gameObject.SetActive(setting);
		codeImg.gameObject.SetActive(setting);
		codeTip.gameObject.SetActive(setting);
		refreshBN.gameObject.SetActive(setting);
		if (setting)
		{
			SDK.TryGetVerification();
		}
	}

	/// <summary>The phone's verification code (op 14), shown by its tip for the player to type.</summary>
	private void codeHandler(BaseEvent e)
	{
		codeTip.text = Localization.Get("inheritcodetip") + " " + Convert.ToString((e as SDKEvent).data["code"]);
	}

	private void resultHandler(BaseEvent e)
	{
		Hashtable data = (e as SDKEvent).data;
		if (Convert.ToInt32(data["result"]) == 0)
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("inheritok" + type));
			UIManager.Close(this);
		}
		else
		{
			UIManager.Open<PopTipUI>().SetPopUI(Convert.ToString(data["msg"]));
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == refreshBN.gameObject)
		{
			SDK.TryGetVerification();
		}
		else if (go == okBN.gameObject)
		{
			if (inputItem.value == string.Empty || (type == 1 && codeItem.value == string.Empty))
			{
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("inheritnull"));
			}
			else if (type == 1)
			{
				SDK.SetInheritPwd(inputItem.value, codeItem.value);
			}
			else
			{
				SDK.GetInheritPwd(inputItem.value);
			}
		}
	}

	protected override void Terminate()
	{
		SDK.dispatcher.RemoveEventListener(SDKEvent.GET_INHERITPWD, resultHandler);
		SDK.dispatcher.RemoveEventListener(SDKEvent.SET_INHERITPWD, resultHandler);
		SDK.dispatcher.RemoveEventListener(SDKEvent.GET_VerificationCode, codeHandler);
		base.Terminate();
	}
}
