/// <summary>
/// 設置天賦方案名字
/// </summary>
public class RpcTalentsetpagename : RpcTalentsetpagenameBase
{
    int page;
    string namestr;
    public RpcTalentsetpagename(int pageId,string name):base(pageId,name)
    {
        this.namestr = name;
        this.page = pageId;
    }

    public override void resultHandler()
    {
        // The name sent to the server is written to the matching local page before the base
        // handler runs.
        UserTalentPageData pageTalent = UserTalentPageData.getUserTalentPage(this.page);
        pageTalent.name = namestr;

        base.resultHandler();
    }
}
