/// <summary>
/// Applies a bought energy pack: fixed energy added, diamonds charged, purchase counted.
/// </summary>
public class RpcUserbuyenergy : RpcUserbuyenergyBase
{
	public RpcUserbuyenergy()
	{
	}

	public override void resultHandler()
	{
		Profile.Instance.user.AddEnergy(UserData.ENERGY_BUYPOINT);
		// buyEnergyCost is called before energyPayTimes is incremented on the next line.
		Profile.Instance.user.AddCash(-Profile.Instance.userExtend.buyEnergyCost());
		Profile.Instance.userExtend.energyPayTimes++;
		base.resultHandler();
		Profile.Instance.updateAchieveNum(11, 1);
	}
}
