/// <summary>
/// On a success reply (ret 0), charges the returned cash cost, resets this stage's fight count to 0
/// and counts one more daily reset for it.
/// </summary>
public class RpcCampaignaddfightime : RpcCampaignaddfightimeBase
{
    int id;
    public RpcCampaignaddfightime(int id)
        : base(id)
    {
        this.id = id;
    }
    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
            Profile.Instance.user.AddCash(-getInfoData.cost);
			Profile.Instance.userCampaign.GetUserTollgate (id).fcount = 0;
			Profile.Instance.userCampaign.GetUserTollgate (id).dailyRst ++;
        }
    }
}
