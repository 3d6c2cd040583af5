/// <summary>
/// Handles the reply to starting a campaign stage fight: on ret 0 it unlocks the UI, deducts the
/// returned energy and cash, and stores the decoded reward boxes on data.
/// </summary>
public class RpcCampaignfight : RpcCampaignfightBase
{
	ChallengeInfoData data;
	public RpcCampaignfight(ChallengeInfoData data)
		: base(data.id)
	{
     		this.data = data;
    }
    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
			UIManager.Unlock ();
            Profile.Instance.user.AddEnergy(-getInfoData.energy);
			Profile.Instance.user.AddCash(-getInfoData.cost);
			data.FightboxList = Data.CreateList<CampaignItemData> (getInfoData.reward);
            // The battle is started with that same data, and only when no BattleMain instance
            // exists yet.
            if (BattleMain.Instance == null)
            {
                MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_TOLLGATE, data));
            }
        }
    }
}
