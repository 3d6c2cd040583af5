/// <summary>
/// Replaces the whole campaign stage list in the profile with the stages decoded from a success
/// reply's status; nothing changes when ret is not 0.
/// </summary>
public class RpcCampaigninfo : RpcCampaigninfoBase
{
    public RpcCampaigninfo()
    {
    }
    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {	
			Profile.Instance.userCampaign.campaign = new System.Collections.Generic.List<UserTollgateData>();
			Profile.Instance.userCampaign.campaign=	Data.CreateList<UserTollgateData>(getInfoData.status);
        }
    }
}
