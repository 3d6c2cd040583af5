/// <summary>
/// On a success reply to a cave fight request (chapter id and stage id of data), spends the
/// returned energy and stores the decoded reward boxes on data.
/// </summary>
public class RpcCavefight : RpcCavefightBase
{
    private ChallengeInfoData data;
    public RpcCavefight(ChallengeInfoData data)
        : base(data.chapterId, data.id)
    {
        this.data = data;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
            Profile.Instance.user.AddEnergy(-getInfoData.energy);
            data.FightboxList = Data.CreateList<CampaignItemData>(getInfoData.reward);
        }
    }

}
