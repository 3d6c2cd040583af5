/// <summary>
/// 修煉開啟戰鬥
/// </summary>
public class RpcTrainingfight : RpcTrainingfightBase
{
    ChallengeInfoData data;
    public RpcTrainingfight(ChallengeInfoData data) : base(data.chapterId,data.id)
    {
        this.data = data;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        // On ret 0 the energy cost in the reply is deducted and its reward list is stored on the
        // challenge data as FightboxList.
        if (this.getInfoData.ret == 0) {
            Profile.Instance.user.AddEnergy(-this.getInfoData.energy);
            this.data.FightboxList = Data.CreateList<CampaignItemData>(this.getInfoData.reward);
        }
    }
}
