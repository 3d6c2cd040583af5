/*
 * Monthly sign-in modal. It titles itself with the month and count from the player's check-in data
 * and fills a list of SigninRender cells from GetSignDatas. The static Instance lets those cells
 * store their item and the shared tooltip here.
 */
using UnityEngine;

public class SigninPanel : BaseSigninPanel, IModal
{
	public SignInInfoData item;

	public static SigninPanel Instance;

	public UserCheckinData profile
	{
		get
		{
			return Profile.Instance.userCheckin;
		}
	}

	public ItemToolTip itemToolTip;

	protected override void Initialite()
	{
		// Set before base initialisation and refresh, so cells built by list.setData can already
		// reach the panel.
		Instance = this;
		base.Initialite();
		intrBtn.text = Localization.Get("signIntroBtn");
		// With no check-in data yet the list stays empty until refresh is called again.
		if (profile != null)
		{
			refresh();
		}
	}

	public void refresh()
	{
		list.CellRenderName = "SigninRender";
		title.text = string.Format(Localization.Get("signTitle"), profile.month);
		tip.text = string.Format(Localization.Get("signTip"), profile.count);
		list.setData(profile.GetSignDatas(), true);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == intrBtn.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("arenarule"), Localization.Get("signIntroduction"));
		}
	}

	protected override void Terminate()
	{
		// Closing the panel records that the first-login sign-in has been shown, then destroys the
		// tooltip the cells stored here.
		Global.firstLoginSign = true;
		base.Terminate();
		Instance = null;
		if ((bool)itemToolTip && itemToolTip != null)
		{
			UnityEngine.Object.Destroy(itemToolTip);
			itemToolTip = null;
		}
	}
}
