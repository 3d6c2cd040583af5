/// <summary>
/// 獲取天賦信息協議
/// </summary>
public class RpcTalentgetinfo : RpcTalentgetinfoBase
{
    public RpcTalentgetinfo():base()
    {
    }

    public override void resultHandler()
    {
        // Both talent lists are replaced wholesale from the reply, so any local talent or page
        // state is discarded before the base handler runs.
        Profile.Instance.userTalent = new System.Collections.Generic.List<UserTalentData>();
        Profile.Instance.userTalent = Data.CreateList<UserTalentData>(this.getInfoData.userTalent);
        Profile.Instance.userTalentPage = new System.Collections.Generic.List<UserTalentPageData>();
        Profile.Instance.userTalentPage = Data.CreateList<UserTalentPageData>(this.getInfoData.userTalentPage);
        base.resultHandler();
    }
}
