using UnityEngine;

/// <summary>
/// Maintenance notice: opened when the server answers "9999stop"; it asks for the notice text and
/// quits the game on OK.
/// </summary>
public class ServerStopPopup : BaseServerStopPopup, IForward, IModal
{
	public static ServerStopPopup Instance;

	protected override void Initialite()
	{
		Instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		titleTxt.text = Localization.Get("serverstoptitle");
		okBN.text = Localization.Get("okBN");
		new RpcStopnotice(Profile.opc).GetRequest();
	}

	public void refresh(string notice)
	{
		descTxt.text = notice;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == okBN.gameObject)
		{
			Application.Quit();
		}
	}

	protected override void Terminate()
	{
		Instance = null;
		base.Terminate();
	}
}
