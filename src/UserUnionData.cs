/*
 * Keeps the client's guild state: member, application, boss and chaos GvG lists plus the current
 * user's own entry, with helpers that query them and drive the guild screens. gotoUnion is the
 * shared route back in: quitUnionHandler and confirmed refresh prompts both restart it, and it
 * opens the member panel or the list panel depending on the user's union id. Level-ups spend
 * per-level exp thresholds from static data. genertime must run before the schedule helpers, which
 * index the static CHOAS_TIME list it fills and treat the first STEP_MAX entries and the ones
 * after them as parallel step sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

public class UserUnionData : Data {
    /// <summary>
    /// Steps per set: CHOAS_TIME indexes at or past this value fold back to the index minus
    /// STEP_MAX.
    /// </summary>
    public const int STEP_MAX = 5;
    public List<UnionData> unionList;
    public List<UnionMemberData> memberList;
    public List<UnionMemberData> applyList;
    public int warRpcTime;
    public int unionRpcTime;
    public int uniongvgTime;
    public List<UnionBossRecordData> unionBossRecord;
    public List<UnionBossData> unionBoss;
    public List<UnionBossChallengeData> unionBossChallenge;
    public List<UnionEquipData> unionEquip;
    public List<UnionEquipApplyData> unionEquipApply;
    public UnionData chaosgvgTarget;
    public List<UnionGvgData> chaosgvgList;
    public List<UnionGvgData> chaosgvgTargetList;
    public List<UnionGvgFightData> chaosRecortList;
    /// <summary>
    /// The current user's own member entry, whose title and createTime isManager, joinUnionIn24 and
    /// quitUnion read.
    /// </summary>
    public UnionMemberData curuserInfo;
    /// <summary>
    /// Schedule times shared by every instance, filled only by genertime and read by the step and
    /// timer helpers.
    /// </summary>
    public static List<int> CHOAS_TIME;
    //用户公会Info模型
    public UnionData unions = new UnionData();
    /// 申请公会的列表
    public List<UnionMemberData> userapplyList;
    public static bool flagshow = true;
    //war关卡ID
    public static readonly int WAR_CHAPTERID = 401;
    //公会申请次数
    public static readonly int APPLY_LIMIT = 3;
    //可以创建工会的等级
    public static readonly int CREATE_LEVEL = 14;
    //创建工会花费金币
    public static readonly int CREATE_GOLD_COST = 10000;
    //副会长个数
    public static readonly int VICECHAIRMAN_LIMIT = 2;
    //团长职位
    public static readonly int TITLE_CHAIRMAN = 1;
    //副团长职位
    public static readonly int TITLE_VICECHAIRMAN = 2;
    //成员职位
    public static readonly int TITLE_MEMEMBER = 3;
    //捐献金币
    public static readonly int DONATE_GOLD = 10000;
    //检查是否已经申请过
    public bool CheckApply(int unionId) {

        // Returns true at the first application whose unionId matches, and an empty list gives
        // false.
        foreach (UnionMemberData data in userapplyList) {
            if (data.unionId == unionId) {
                return true;
            }
        }
        return false;
    }

    //请求工会
    public IEnumerator gotoUnion() {
        UIManager.Lock();

        UIEventCenter.DispatchEvent("build_drag_enable", null);
        UIEventCenter.DispatchEvent("main_drag_enable", null);
        RpcUniongetuserunion rpcunion = new RpcUniongetuserunion();
        // The UI is already locked above, so the RPC is told not to lock the screen itself.
        rpcunion.lockScreen = false;
        yield return CoroutineUtil.Instance.StartCoroutine(rpcunion.execute());
        // Frame waits keep the RPC, the close back to main and the opening of the next panel in
        // separate frames.
        yield return new WaitForEndOfFrame();
        UIManager.CloseToMain(1);
        yield return new WaitForEndOfFrame();
        // A user in a union gets the member panel; otherwise the list panel opens only if
        // checkJoin allows it, and checkJoin shows its own warning when it does not.
        if (Profile.Instance.user.unionId > 0) {
            UIManager.Open<UnionMemberPanel>();
        } else if (checkJoin()) {
            UIManager.Open<UnionListPanel>();
        }

        UIManager.Unlock();
    }

    /// <summary>
    /// type : 1  公会状态/人数修改  2  公会已经解散  
    /// </summary>
    public void refreshPanel(int type = 1) {
        // Type 0 shows nothing; any other type picks the localization key uniondatarefresh plus
        // the type, so 2 gives uniondatarefresh2.
        if (type == 0) {
            return;
        }
        PopUpUI popui = UIManager.Open<PopUpUI>();
        popui.SetPopUI(1, Localization.Get("uniondatarefresh" + type), null, null, refreshBack);
    }

    void refreshBack(GameObject go, bool confirm) {
        if (confirm) {
            // Clears the cached union list and its time on the shared profile instance, then
            // reruns gotoUnion.
            Profile.Instance.userUnion.unionRpcTime = 0;
            Profile.Instance.userUnion.unionList = null;
            MainGame.instance.StartCoroutine(gotoUnion());
        }
    }
    public bool isManager() {
        // Titles 1 (chairman) and 2 (vice chairman) count as managers, and 3 (member) does not.
        return  curuserInfo.title < TITLE_MEMEMBER;
    }
    public bool joinUnionIn24() {
        // True while fewer than 86400 seconds, one day, have passed since this member's
        // createTime.
        return TimeUtil.GetNowInt() - curuserInfo.createTime < 86400;
    }
    /// <summary>
    /// 根据自身title和职位人数限制返回number
    /// </summary>
    public int getPositionNum(int title) {
        // Counts the members holding exactly this title; with two vice chairmen, title 2 gives 2.
        List<UnionMemberData> list = memberList.FindAll(item => item.title == title);
        return list.Count;
    }
    /// <summary>
    /// ID得到成员列表条目
    /// </summary>
    public UnionMemberData getMemberById(int id) {
        // Id 0 returns null without searching; otherwise it returns the first member with that
        // userId, or null.
        if (id == 0) {
            return null;
        }
        return memberList.Find(item => item.userId == id);
    }
    /// <summary>
    /// 退出24h之后才能申请
    /// </summary>
    /// <returns></returns>
    public bool checkJoin() {
        // Blocks only when the last leave was under 86400 seconds ago and had type 0, the type
        // quitUnionHandler sets for quit true; type 1 leaves skip the wait.
        if ((TimeUtil.GetNowInt() - Profile.Instance.user.leaveUnionTime < 86400) && (Profile.Instance.user.leaveUnionType == 0)) {
            UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("warmjoinnot"));
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// 退出，团长要解散
    /// </summary>
    public void quitUnion() {
        // The chairman is offered dismissal instead of leaving, and in both cases the RPC is sent
        // only when the popup returns true.
        if (curuserInfo.title == TITLE_CHAIRMAN) {
            UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("warmDismiss"), null, null, (go,v) => { if (v) { new RpcUniondismiss().GetRequest(); } });
        } else {
            UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("warmQuitunion"), null, null, (go, v) => { if (v) { new RpcUnionleave().GetRequest(); } });
        }
    }
    /// <summary>
    /// Drops the chat room channel and closes the chat client before clearing the user's union id
    /// and name.
    /// </summary>
    public void quitUnionHandler(bool quit = true) {
        //解散工会///
        ChatClient.Instance.delChannle((int)ChatType.ChatRoom);
        ChatClient.Instance.Close();
        Profile.Instance.user.unionId = 0;
        Profile.Instance.user.unionName = string.Empty;
        // Leave time and type feed checkJoin's one-day wait, and gotoUnion then runs with unionId
        // 0, so it reaches checkJoin.
        Profile.Instance.user.leaveUnionTime = TimeUtil.GetNowInt();
        Profile.Instance.user.leaveUnionType = quit ? 0 : 1;
        MainGame.instance.StartCoroutine(gotoUnion());
    }

    public bool AddUnionExp(int v) {
        // A null unions returns false without adding; otherwise the result says whether at least
        // one level was gained.
        if (unions == null) {
            return false;
        }

        unions.exp += v;
        bool bRet = CheckLevelup();
        return bRet;
    }

    /// <summary>
    /// ID得到World条目
    /// </summary>
    public UnionBossRecordData getUnionWarById(int cid) {
        // Id 0 yields null; otherwise it returns the first record for that boss, or null.
        if (cid == 0) {
            return null;
        }
        return unionBossRecord.Find(item => item.bossId == cid);
    }
    //得到s挑战world条目
    public List<UnionBossChallengeData> getUnionWarCountById(int cid) {
        if (cid == 0) {
            return null;
        }
        // Ranks follow the order of unionBossChallenge rather than a sort, and they are written
        // into the shared entries themselves.
        List<UnionBossChallengeData> list = unionBossChallenge.FindAll(item => item.bossId == cid);
        addOrder(list);  ///从0开始加
        return list;
    }
    ///得到自己的装备
    public UnionEquipApplyData getWarEquipApply() {
        // Entry for the logged-in user, or null if that user has none.
        return unionEquipApply.Find(v => v.userId == Profile.Instance.user.id);
    }
    /// <summary>
    /// 创建要排序的条目
    /// </summary>
    private void addOrder(List<UnionBossChallengeData> list) {
        for (int i = 0; i < list.Count; i++) {
            // Ranks start at 1, so the third entry gets 3.
            list[i].rank = i + 1;
        }
    }
    //得到World关的条目
    public UnionBossData getUnionWarBossById(int cid) {
        if (cid == 0) {
            return null;
        }
        return unionBoss.Find(item => item.bossId == cid);
    }

    //得到本章的关卡
    public List<ChallengeInfoData> bossList() {
        // Challenges of the fixed chapter WAR_CHAPTERID (401), read from static data.
        return StaticData.Instance.challengeChapterDictionary[WAR_CHAPTERID].getChallengeInfos();
    }
    public int showBossId() {
        List<ChallengeInfoData> boosList = bossList();
        // With boss ids 10 to 14: openBossId 0 shows 10, 12 shows 13, and 14 stays 14 because 15
        // is past the last id.
        int bossId = unions.openBossId == 0 ? boosList[0].id : unions.openBossId;
        return unions.openBossId != 0 && (bossId + 1 <= boosList[boosList.Count - 1].id) ? bossId + 1 : bossId;
    }
    public bool CheckLevelup() {
        // At or above the level count in unionDictionary, no exp is spent.
        if (unions.level >= StaticData.Instance.unionDictionary.Count) {
            return false;
        }

        bool bUp = false;
        // Each pass spends getNextInfo's guildExp; exp 250 with thresholds 100 then 120 rises two
        // levels and leaves 30.
        while ((unions.level < StaticData.Instance.unionDictionary.Count)
            && (unions.exp >= unions.getNextInfo().guildExp)) {
            unions.exp = Math.Max(0, unions.exp - unions.getNextInfo().guildExp);
            unions.level++;
            bUp = true;
        }
        return bUp;
    }

    public void refreshCDTimes() {
        // The first check on a new day resets the boss challenge count and stamps now as the last
        // time.
        if (!TimeUtil.IsSameDay(Profile.Instance.userExtend.challengeBossLastTime)) {
            Profile.Instance.userExtend.challengeBossTimes = 0;
            Profile.Instance.userExtend.challengeBossLastTime = TimeUtil.GetNowInt();
        }
    }
    public static ChallengeNpcInfoData getNpcInfo(int bid) {
        ChallengeInfoData info = StaticData.Instance.challengeInfoDictionary[bid];
        List<ChallengeNpcInfoData> list = info.GetChallengeNPCs();
        // First NPC of the challenge, or null when the challenge lists none.
        return list.Count > 0 ? list[0] : null;
    }
    public void genertime(string timestr) {
        // Null or empty input falls back to the built-in ten-entry schedule; otherwise quotes are
        // stripped and the text is split on commas.
        string[] timeArray = (timestr != string.Empty) && timestr != null ? timestr.Replace("\"", string.Empty).Split(',') : "W;1;08;00,W;2;00;00,W;2;18;00,W;3;00;00,W;3;20;00,W;4;08;00,W;5;00;00,W;5;18;00,W;6;00;00,W;6;20;00".Split(',');

        CHOAS_TIME = createTimes(timeArray);
    }
    private List<int> createTimes(string[] arr) {
        List<int> timelist = new List<int>();
        for (int i = 0; i < arr.Length; i++) {
            // Each entry becomes an int time through TimeUtil in the same order, and getStep
            // expects them ascending.
            timelist.Add(TimeUtil.getDateIntFromString(arr[i]));
        }
        return timelist;
    }
    /// <summary>
    /// 判断循环时间点是哪一个区间
    /// </summary>
    /// <returns></returns>
    public int getStep() {
        // Returns the index of the first time still ahead, folded by STEP_MAX: with ten times,
        // being before entry 7 gives 2, before entry 5 gives 5, and past all of them gives 5.
        int nowTime = TimeUtil.GetNowInt();
        for (int i = 0; i < CHOAS_TIME.Count; i++) {
            if (nowTime < CHOAS_TIME[i]) {
                return i > STEP_MAX ? i - STEP_MAX : i;
            }
        }
        return STEP_MAX;
    }
    /// <summary>
    /// 下次参加ADA的时间
    /// </summary>
    /// <returns></returns>
    public int getNextJoinTime() {
        // Before CHOAS_TIME[STEP_MAX] that time is returned; after it, entry 0 plus 7*24*3600
        // seconds, one week later.
        return TimeUtil.GetNowInt() < CHOAS_TIME[STEP_MAX] ? CHOAS_TIME[STEP_MAX] : CHOAS_TIME[0] + 7 * 24 * 3600;
    }
    /// <summary>
    /// 得到pvp用户
    /// </summary>
    /// <returns></returns>
    public UnionGvgData getChaosgvgInfo() {
        return chaosgvgList.Find(item => item.userId == Profile.Instance.user.id);
    }
    public int getTimerFromStep(int v) {
        int nowtime = TimeUtil.GetNowInt();
        // Once step v's first-set time has passed, entry v+STEP_MAX is used instead, capped at the
        // last index; v 2 gives index 7.
        int index = v;
        //v>得到每个阶段的目标
        if (nowtime > CHOAS_TIME[v]) {
            index = Mathf.Min(v + STEP_MAX, CHOAS_TIME.Count - 1);
        }
        return CHOAS_TIME[index];
    }
    /// <summary>
    /// 算工会获得奖励
    /// </summary>
    public int[] getChaosgvgAward() {
        // A nonzero gvgLevel picks the static row; otherwise the union's current level does.
        GuildInfoData info = StaticData.Instance.unionDictionary[unions.gvgLevel != 0 ? unions.gvgLevel : unions.level];
        // Starts at 0, so a gvgWin other than 0, 1 or 2 gives no union reward; guildGain 1000 with
        // gvgWin 2 gives 750.
        float tmpunionaward = 0;
        //rank, union_gain * 0.5, union_gain * 1, union_gain * 0.75,
        if (unions.gvgWin == 0) {
            tmpunionaward = info.guildGain * 0.5f;
        }
        else if (unions.gvgWin == 1) {
            tmpunionaward = info.guildGain;
        }
        else if (unions.gvgWin == 2) {
            tmpunionaward = info.guildGain * 0.75f;
        }
        // The rounded union reward comes first, then the unscaled personal gain.
        return new int[] { Mathf.RoundToInt(tmpunionaward), info.personalGain };
    }

    public string getStepRuleTime(int typet = 1) {
        string str = string.Empty;
        // Builds one line per step; type 1 pairs entries i and i+1, while type 2 pairs i+STEP_MAX
        // with the next entry, and the last end wraps to entry 0 plus a week.
        for (int i = 0; i < STEP_MAX; i++) {
            int start = CHOAS_TIME[i];
            int end = CHOAS_TIME[i + 1];
            if (typet == 2) {
                start = CHOAS_TIME[i + STEP_MAX];
                end = (i + 1 + STEP_MAX >= CHOAS_TIME.Count) ? CHOAS_TIME[0] + 7 * 24 * 3600 : CHOAS_TIME[i + STEP_MAX + 1];
            }
            DateTime sdate = TimeUtil.IntToDataTime(start);
            DateTime edate = TimeUtil.IntToDataTime(end);
            // Weekday names come from the localization keys week0 to week6, chosen by DayOfWeek,
            // and times are formatted as HH:mm.
            string tmp = Localization.Get("week" + (int)sdate.DayOfWeek) + string.Format("{0:HH:mm}", sdate) + "～" + Localization.Get("week" + (int)edate.DayOfWeek) + string.Format("{0:HH:mm}", edate);
            // The step label sits inside the [1AC7FF] and [-] color markup, and each line ends
            // with a newline.
            str = str + "[1AC7FF]" + Localization.Get("chaosgvgstep" + (i + 1)) + ":[-]" + tmp + "\n";
        }
        return str;
    }

    public static bool UnionErrorHandler(string text) {
        // Returns false only for the two refresh keys, and uniondatarefresh2 also clears the union
        // id before prompting; text containing UnionGvg starts the chaos GvG coroutine and still
        // returns true, as does any other text.
        if (text.Equals("uniondatarefresh1")) {
            Profile.Instance.userUnion.refreshPanel(1);
            return false;
        } else if (text.Equals("uniondatarefresh2")) {
            Profile.Instance.user.unionId = 0;
            Profile.Instance.userUnion.refreshPanel(2);
            return false;
        } else if (text.IndexOf("UnionGvg") != -1) {
            CoroutineUtil.Instance.StartCoroutine(UnionMemberPanel.gotoUnionChaosgvg());
        }
        return true;
    }
}
