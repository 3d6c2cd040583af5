/*
 * Applies learned talents locally from the comma-separated id string sent to the server. Each id
 * raises an existing talent on the page by one level, or adds it at level 1 with its type from
 * talentDictionary. The page's points for the last processed talent's type then grow by the number
 * of ids, e.g. "4,9,12" adds 3 points. Every piece must parse with Int32.Parse.
 */
using System;

/// <summary>
/// 學習天賦
/// </summary>
public class RpcTalentupgrade : RpcTalentupgradeBase
{
    int page;
    string idarr;
    public RpcTalentupgrade(int pageId,string str):base(pageId,str)
    {
        this.page = pageId;
        this.idarr = str;
    }

    public override void resultHandler()
    {
        string[] arr = this.idarr.Split(',');
        int talentType = 0;
        foreach (string it_id in arr)
        {
            var id = Int32.Parse(it_id);
            UserTalentData talent = TalentInfoData.getUserTalent(this.page,id);
            if (talent != null)
            {
                talent.level += 1;
                talentType = talent.type;
            }
            else
            {
                UserTalentData newTalent = new UserTalentData();
                newTalent.level = 1;
                newTalent.talentId = id;
                newTalent.pageId = this.page;
                newTalent.type = StaticData.Instance.talentDictionary[id].type;
                talentType = newTalent.type;
                Profile.Instance.userTalent.Add(newTalent);
            }
        }
        UserTalentPageData pageTalent = UserTalentPageData.getUserTalentPage(this.page);
        pageTalent.addPoint(talentType - 1, arr.Length);
        if (TalentPopup.instance) {
            TalentPopup.instance.refresh();
        }
        UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("talentsavecon"));
        base.resultHandler();
    }
}
