/// <summary>
/// 開啟天賦方案
/// </summary>
public class RpcTalentopen : RpcTalentopenBase
{
    public RpcTalentopen() : base()
    {
    }

    public override void resultHandler()
    {
        UserTalentPageData addData = new UserTalentPageData();
        // The new page id is the page count plus one, e.g. with 2 pages it gets id 3; it starts
        // with an empty name.
        addData.id = Profile.Instance.userTalentPage.Count + 1;
        addData.name = string.Empty;
        Profile.Instance.userTalentPage.Add(addData);
        if (TalentPopup.instance) {
            TalentPopup.instance.refresh();
        }
        base.resultHandler();
    }
}
