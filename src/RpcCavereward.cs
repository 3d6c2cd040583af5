/// <summary>
/// After a cave fight, a win spends energy, adds one to the first cave whose type matches the
/// reply, and counts mission progress.
/// </summary>
public class RpcCavereward : RpcCaverewardBase
{
    int win;
    public RpcCavereward(int id, int win)
        : base(id, win)
    {
        this.win = win;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        // Decided by the win flag that was sent, not by ret.
        if (win == 1)
        {
            Profile.Instance.user.AddEnergy(-getInfoData.energy);

            foreach (var item in Profile.Instance.userCaveList)
            {
                if (item.type == getInfoData.type)
                {
                    item.count++;

                    break;
                }
            }
            Profile.Instance.updateMissions(11, 0, 1);
        }
    }
}
