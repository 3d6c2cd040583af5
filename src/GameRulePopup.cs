using UnityEngine;

/// <summary>
/// Fixed texts with OK: type 1 the recharge notes, 2 the game instructions, 3 the login notice.
/// </summary>
public class GameRulePopup : BaseGameRulePopup, IModal
{
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		okBN.text = Localization.Get("okBN");
		okBN2.text = Localization.Get("okBN");
	}

	/// <summary>
	/// Opens the popup on the given text.
	/// </summary>
	public static void Begin(int type)
	{
		UIManager.Open<GameRulePopup>().setPop(type);
	}

	public void setPop(int type)
	{
		titleTxt.text = Localization.Get("gameruletitle" + type);
		descTxt.text = Localization.Get("gameruledesc" + type);
		// The login notice has a single centred OK; the others an OK and a close button.
		okBN2.gameObject.SetActive(type == 3);
		okBN.gameObject.SetActive(type != 3);
		closeBN.gameObject.SetActive(type != 3);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		UIManager.Close(this);
	}
}
