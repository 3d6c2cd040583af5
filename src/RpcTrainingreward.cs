/// <summary>
/// 修煉戰鬥結束階段返回獎勵
/// </summary>
public class RpcTrainingreward : RpcTrainingrewardBase
{
    int win;
    public RpcTrainingreward(int id,int win) : base(id,win)
    {
        this.win = win;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        // win comes from the caller, not the reply. On a win the energy cost is deducted, the
        // first training entry of the reply's type gains one count, and mission 10 and achievement
        // 15 advance.
        if (this.win == 1) {
            Profile.Instance.user.AddEnergy(-this.getInfoData.energy);
            foreach (UserTrainingData traning in Profile.Instance.userTrainingList)
            {
                if (traning.type == getInfoData.type) {
                    traning.count++;
                    break;
                }
            }
            Profile.Instance.updateMissions(10, 0, 1);
			 	//记录修炼成就（修炼次数）
			 	Profile.Instance.updateAchieveNum (15, 1);
        }
    }
}
