/*
 * The daily union reward window lists the items of the chest named by the union's dailyReward. Its
 * claim button grays out once today's reward has been taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnionBoonPopup : BaseUnionBoonPopup, IModal
{
    public UnionBoonPopup()
    {
        
    }

    protected override void Initialite()
    {
        base.Initialite();
        list.CellRenderName = "AwardRender";
        titleTxt.text = Localization.Get("unionboontitle");
        descTxt.text = Localization.Get("unionboondesc");

        this.refresh();
    }

    public void refresh()
    {
        // The reward counts as claimed when the last claim time falls on the current day, as
        // judged by TimeUtil.IsSameDay.
        bool isgeted = TimeUtil.IsSameDay(Profile.Instance.userExtend.unionDayRewardTime);
        awardBN.text = !isgeted ? Localization.Get("boonget") : Localization.Get("unionboonget");
        awardBN.graydisabled = isgeted;


        // The item list comes from the static chest data for the union's dailyReward value.
        List<ItemData> list = StaticData.Instance.getChestListAwards(Profile.Instance.userUnion.unions.getInfo().dailyReward);
        this.list.setData(list, true);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == this.closeBN.gameObject)
        {
            UIManager.Close(this);
            return;
        }
        if (go == awardBN.gameObject)
        {
            StartCoroutine(getHandler());
            return;
        }


    }
    /// <summary>
    /// The window waits for the reward request's coroutine to finish before closing.
    /// </summary>
    IEnumerator getHandler()
    {
        yield return StartCoroutine(new RpcUniongetdayreward().execute());
        UIManager.Close(this);
    }

    protected override void Terminate()
    {
        base.Terminate();
    }
}
