/*
 * List cell for one challenge where an item can be found; its data is the challenge id as a
 * string, looked up in the challenge table. It shows the challenge's name, icon and chapter. The
 * arrow shows only when the campaign can be opened, and clicking the icon goes there through
 * checkGotoCampaign.
 */
using UnityEngine;

public class ExclusiveFromRender : UITemplate
{
    private UILabel typeTxt;
    private UILabel cnameTxt;
    private UISprite fightIcon;
    private UIEventListener fightIconListener;
    private UISprite arrowgo;

    private ChallengeInfoData chall;

    protected override void Initialite()
    {
        base.Initialite();
        Transform t = base.transform;
        typeTxt = ObjectUtil.Find<UILabel>("typeTxt", t).GetComponent<UILabel>();
        cnameTxt = ObjectUtil.Find<UILabel>("cnameTxt", t).GetComponent<UILabel>();
        fightIcon = ObjectUtil.Find<UISprite>("fightIcon", t).GetComponent<UISprite>();
        arrowgo = ObjectUtil.Find<UISprite>("arrowgo", t).GetComponent<UISprite>();
        fightIconListener = UIEventListener.Get(fightIcon.gameObject);
        fightIconListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
    }

    protected override void OnDataChange(object pro)
    {
        int id = int.Parse(pro as string);
        chall = StaticData.Instance.challengeInfoDictionary[id];
        UserTollgateData info = chall.getInfo();
        // fcount from the player's stage record, or 0 when there is none.
        int num = (info == null) ? 0 : info.fcount;

        cnameTxt.text = "[ffda2e]" + chall.name;
        fightIcon.spriteName = chall.icon;

        arrowgo.gameObject.SetActive(Profile.Instance.userCampaign.canOpenCampaign(chall.id));

        if (chall.isNormal())
        {
            typeTxt.text = string.Format(Localization.Get("soulgettxt"), chall.chapterId) + "  [ff4243]"
            + Localization.Get("campaignTab0") + "[-]";
        }
        else
        {
            // Non-normal stages show the remaining count out of 3; e.g. fcount 1 gives 2, and a
            // count of 0 or less is colored red.
            int count = 3 - num;
            string txt = Util.fontColorSet(string.Empty + count, count <= 0, "[FF0000]");
            typeTxt.text = string.Format(Localization.Get("soulgettxt"), chall.chapterId) + "  [ff4243]"
            + Localization.Get("campaignTab1") + "[-] "
            + string.Format(Localization.Get("soulgettxt2"), txt, 3);
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        Profile.Instance.userCampaign.checkGotoCampaign(chall.id);
    }

    /// <summary>
    /// Releases the widget references as the cell is destroyed.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        arrowgo = null;
        typeTxt = null;
        cnameTxt = null;
        fightIcon = null;
        base.OnCellDestroyed();
    }
}
