/// <summary>
/// After a level check, recomputes battle numbers and passes id, name and level to the SDK as
/// strings. It then shows the level-up popup and refreshes the main screen.
/// </summary>
public class RpcUserchecklevel : RpcUserchecklevelBase
{
	public RpcUserchecklevel(int level) : base(level)
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.refreshBattleNum(null);
		SDK.TrySetRoleInfo(string.Empty + Profile.Instance.user.id, string.Empty + Profile.Instance.user.name, string.Empty + Profile.Instance.user.level);
		UIManager.Open<CorpLevelupPopup>().refresh(Profile.Instance.user.level);
		if (MainUI.instance)
		{
			MainUI.instance.refreshInfo();
		}
		base.resultHandler();
	}
}
