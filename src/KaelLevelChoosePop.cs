/*
 * Difficulty picker for the lane battle. It lists the SummonerriftAwardInfoData entries and shows
 * the remaining daily tries, zeroing the try count after the daily 03:00 server-time boundary. A
 * row click checks in turn: tries left, at least three heroes of level 20 or higher, and the
 * player level against the challenge's levelLimit. After a confirm popup, it opens KaelSceneUI
 * with the chosen entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KaelLevelChoosePop : TrainingDifficultyUIBase, IModal
{
    private const int DAILY_TIME = 2;

    private SummonerriftAwardInfoData info;
    protected override void Initialite()
    {
        base.Initialite();
        btnRule.gameObject.SetActive(true);
        btnReset.text = Localization.Get("kaelBtnReset");
        btnRule.text = Localization.Get("kaelBtnRule");
        needPower.gameObject.SetActive(false);
        difficultyList.setData(StaticData.Instance.summonerriftAwardInfoData.Values, true);
        //检查跨天
        DateTime dayRefreshTime = TimeUtil.ServerDate;
        // Builds today's 03:00 on the server date. If now is earlier, the boundary is the previous
        // day's 03:00 (86400 s back); for example, at 02:00 the boundary is yesterday at 03:00.
        dayRefreshTime = new DateTime(dayRefreshTime.Year, dayRefreshTime.Month, dayRefreshTime.Day, 3, 0, 0);
        int refreshTime = TimeUtil.DateTimeToInt(dayRefreshTime);
        if (TimeUtil.GetNowInt() < refreshTime)
        {
            refreshTime -= 86400;
        }

        // A last attempt earlier than the latest boundary belongs to a previous day, so the local
        // count is zeroed.
        if (refreshTime > Profile.Instance.userExtend.sRiftLastTime)
        {
            Profile.Instance.userExtend.sRiftTimes = 0;
        }

        // Remaining tries are DAILY_TIME minus used tries; with one used this shows 1.
        count.text = string.Format(Localization.Get("kaelChoose1"), (DAILY_TIME - Profile.Instance.userExtend.sRiftTimes));
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        if (btnRule.gameObject == go)
        {
            UIManager.Open<RulePopup>().setText(Localization.Get("kaelRuleTitle"), Localization.Get("kaelRule"));
        }
    }

    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
    {
        base.OnContentClick(panel, go, target);

        if (Profile.Instance.userExtend.sRiftTimes >= DAILY_TIME)
        {
            UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("kaelTip3"), DAILY_TIME));
            return;
        }

        // A hero list with fewer than three qualifying heroes stops here.
        List<UserHeroData> list = Profile.Instance.userHero.FindAll(hero => hero.level >= 20);
        if (list == null || list.Count < 3)
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("kaelTip1"));
            return;
        }

        SummonerriftAwardInfoData data = difficultyList.getData(go) as SummonerriftAwardInfoData;
        if (Profile.Instance.user.level < (data.GetChallenge().levelLimit))
        {
            UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("trainingDifficultyTip1"), data.GetChallenge().levelLimit));
            return;
        }

        // Kept for enterFight, which runs later from the confirm popup.
        info = difficultyList.getData(go) as SummonerriftAwardInfoData;
        UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("kaelTip5"), null, null, enterFight);
    }

    /// <summary>
    /// On confirm, opens the battle scene with the stored difficulty and closes this picker.
    /// </summary>
    void enterFight(GameObject go, bool confirm)
    {
        if (confirm)
        {
            UIManager.OpenWith<KaelSceneUI, SummonerriftAwardInfoData>(info);
            UIManager.Close(this);
        }
    }

    protected override void Terminate()
    {
        base.Terminate();
        info = null;
    }
}
