/// <summary>
/// Runs a login screen that sizes its background to the screen and exposes itself through the
/// static instance between Initialite and Terminate.
/// </summary>
public class LoginSDKUI : BaseLoginSDKUI
{
	public static LoginSDKUI instance;

	protected override void Initialite()
	{
		base.Initialite();
		LoginSDKUI.instance = this;
		this.refreshbg();
	}

	private void refreshbg()
	{
		this.bg.width = UIManager.mainwidth;
		this.bg.height = UIManager.mainheight;
	}

	protected override void Terminate()
	{
		LoginSDKUI.instance = null;
		base.Terminate();
	}
}
