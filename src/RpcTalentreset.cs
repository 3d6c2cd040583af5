/// <summary>
/// 重置天賦
/// </summary>
public class RpcTalentreset : RpcTalentresetBase
{
    int pageid;
    int tabindex;
    /// <summary>
    /// type is zero-based here but sent and stored one-based. So type 0 goes to the server as 1 and
    /// matches talents whose type is 1.
    /// </summary>
    public RpcTalentreset(int pageId, int type) : base(pageId,type + 1)
    {
        this.pageid = pageId;
        this.tabindex = type;
    }

    public override void resultHandler()
    {
        for (int i = 0; i < Profile.Instance.userTalent.Count; i++)
        {
			UserTalentData userTalent = Profile.Instance.userTalent [i];
			if (userTalent.pageId == this.pageid && this.tabindex + 1 == userTalent.type)
			{
				Profile.Instance.userTalent.Remove (userTalent);
				// Stepping i back after Remove keeps the next talent, which has shifted into slot
				// i, from being skipped.
				i--;
			}
        }
        UserTalentPageData pageTalent = UserTalentPageData.getUserTalentPage(this.pageid);
        //重新設置天賦點數
        pageTalent.addPoint(tabindex, -pageTalent.getPointsbyIndex(tabindex));
        if (TalentPopup.instance) {
            TalentPopup.instance.refresh();
        }

        UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("talentresetcon"));

        base.resultHandler();
    }
}
