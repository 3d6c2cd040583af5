/// <summary>
/// Sets the player's name, then refreshes the screens that show it; on failure it reopens the
/// naming popup.
/// </summary>
public class RpcUsersetname : RpcUsersetnameBase
{
	private string _name;

	public RpcUsersetname(string name) : base(name)
	{
		this._name = name;
	}

	public override void resultHandler()
	{
		Profile.newHandStep = 0;
		// Only a rename costs gold; while the current name is empty, naming is free.
		if (Profile.Instance.user.name != string.Empty)
		{
			Profile.Instance.user.AddGold(-UserData.NAME_CHANGECOST);
		}
		Profile.Instance.user.name = this._name;
		if (CorpsInfoPopup.instance)
		{
			CorpsInfoPopup.instance.refresh();
		}
		if (MainUI.instance)
		{
			MainUI.instance.refreshInfo();
		}
		// During the guide, a successful naming moves on to the next guide step.
		if (Profile.Instance.userExtend.isInGuide())
		{
			GuideManager.StartNextGuide();
		}
		base.resultHandler();
	}

	public override void failHandler(string error)
	{
		UIManager.Open<CorpsNamePopup>();
		base.failHandler(error);
	}
}
