/// <summary>
/// Settles a guild donation locally. Type 1 pays gold and any other type pays diamonds, and each
/// records the time of its own donation kind. Both then grant guild experience and energy taken
/// from the guild info, and show them in a tip.
/// </summary>
public class RpcUniondonate : RpcUniondonateBase
{
	private int typet;

	public RpcUniondonate(int type) : base(type)
	{
		this.typet = type;
	}

	public override void resultHandler()
	{
		UserUnionData userUnion = Profile.Instance.userUnion;
		GuildInfoData info = userUnion.unions.getInfo();
		if (this.typet == 1)
		{
			Profile.Instance.user.AddGold(-info.donateGold);
			Profile.Instance.userExtend.unionDonateGoldTime = TimeUtil.GetNowInt();
		}
		else
		{
			Profile.Instance.user.AddCash(-info.donateDiamond);
			Profile.Instance.userExtend.unionDonateDiamondTime = TimeUtil.GetNowInt();
		}
		userUnion.AddUnionExp(info.guildExpGain);
		Profile.Instance.user.AddEnergy(info.strengthGain);
		UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("uniondonatecon"), info.guildExpGain, info.strengthGain));
		Profile.Instance.updateAchieveNum(19, 1);
		base.resultHandler();
	}
}
