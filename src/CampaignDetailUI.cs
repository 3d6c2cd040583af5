/*
 * Campaign stage detail popup. InitData fills the stage text, the enemy preview and the drops,
 * then calls refresh, which computes the stars, the free sweeps left and the sweep count for the
 * multi-sweep button from the player's stage record. The buttons lead to three flows: buying extra
 * elite attempts, fighting by choosing heroes and sending RpcCampaignfight, and sweeping. A sweep
 * checks attempts and cost, confirms any paid part, then runs RpcCampaignsweep and calls refresh
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CampaignDetailUI : CampaignDetailBase, IInitData<ChallengeInfoData>, IModal {

    public static CampaignDetailUI Instance;
    ChallengeInfoData profile;
    UserTollgateData info;
    int sweepnum;

    protected override void Initialite () {
        // Set before base.Initialite, so Instance is already available while the base setup runs.
        Instance = this;
        base.Initialite ();
        btnReturn.gameObject.SetActive (true);
    }

    public void InitData (ChallengeInfoData data) {
        starSpt.gameObject.SetActive (true);
        bgSpt.gameObject.SetActive (false);
        profile = data;
        des.text = profile.desc;        
        ChallengeChapterInfoData chapter = StaticData.Instance.challengeChapterDictionary [profile.chapterId];
        // Builds an NGUI color-tagged title, with the chapter name in one color and the stage name
        // in another.
        levelName.text = "[26bfff]" + chapter.name + "[-][FEEA40]· " + profile.name + "[-]";
        physicalPowerNum.text = profile.cost.ToString ();
        List<ChallengeNpcInfoData> ls = profile.GetChallengeNPCsByStage (3);
        // Sorts by ascending type before setMonster keeps the first five.
        ls.Sort (CompareFunc1);
        setMonster (ls);
        list.setData (profile.GetDropItems (), true);
        refresh ();
    }
    public int CompareFunc1 (ChallengeNpcInfoData a, ChallengeNpcInfoData b) {      
            if (a.type > b.type) {
                return 1;
            }
            if (a.type < b.type) {
                return -1;
            }
        return 0;
    }
    public void refresh () {
        // A null record means the stage has no saved progress: no stars and no sweeping.
        info = profile.getInfo ();
        if (info != null) {
            setScore (info.score);
            sweepHide.gameObject.SetActive (info.score >= 3);

            // Shows the free sweeps left, floored at 0. For example, freeMopup 5 with 7 sweeps
            // used shows 0.
            wipeOutNum.text = Mathf.Max(Profile.Instance.user.getVip ().freeMopup - Profile.Instance.userExtend.sweep,0).ToString ();
        } else {
            setScore (0);
            sweepHide.gameObject.SetActive (false);
        }
        // Type 3 stages cap a multi-sweep at 3, and other stages cap it at 10. For example, 7
        // attempts left on a normal stage gives sweepnum 7.
        bool isElite = profile.type == 3;
        eliteSpt.gameObject.SetActive (isElite);
        if (isElite) {
            dailyLeftTime.text = string.Format (Localization.Get ("campaignEliteLeft"), profile.GetLeftNum (info), 3);
            buyTime.gameObject.SetActive (profile.GetLeftNum (null) <= 0);
            sweepnum = Mathf.Min (profile.GetLeftNum (info), 3);
        } else {
            sweepnum = Mathf.Min (profile.GetLeftNum (info), 10);
        }
        // Grayed when at most one sweep is possible, since oneBtn already covers that case.
        tenBtn.graydisabled = (sweepnum <= 1);

        // Must come after the earlier SetActive. It keeps the sweep block visible only when it was
        // shown for a 3-star clear and at least one sweep is left.
        sweepHide.gameObject.SetActive (sweepHide.gameObject.activeSelf && sweepnum > 0);
         tenBtn.text = string.Format (Localization.Get ("campaignTen"), sweepnum);
       
    }
    private IEnumerator addFightTime () {
        yield return StartCoroutine (new RpcCampaignaddfightime (profile.id).execute ());

        refresh();
    }
    /// <summary>
    /// Runs when the buy-attempts prompt is answered. It checks price type 101 against the cost for
    /// the current dailyRst, then buys an attempt and refreshes.
    /// </summary>
    public void buyTimeHandler (GameObject go, bool confirm) {
        if (confirm) {
           if(Profile.Instance.CheckPrice(101, 0, Profile.Instance.userExtend.GetCampaignResCost(profile.getInfo().dailyRst), true)){
            StartCoroutine(addFightTime());
           }
        }
    }
    protected override void ButtonClickHandler (GameObject go) {
        base.ButtonClickHandler (go);
        if (go == buyTime.gameObject) {
            // Stops when the VIP elite reset allowance is no larger than the resets already used
            // today.
            if (Profile.Instance.user.getVip ().elite <= profile.getInfo ().dailyRst) {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("campaignEliteReset"));
                return;
            }

            UIManager.Open<PopUpUI>()
                .SetPopUI(2, 
                string.Format(Localization.Get("campaignbuyTimeAsk"), Profile.Instance.userExtend.GetCampaignResCost(profile.getInfo().dailyRst), 
                profile.getInfo().dailyRst), 
                null,null, 
                new PopUpUI.ChooseDelegate(this.buyTimeHandler));
        } else if (go == fightBtn.gameObject) {
            if (checkFight (1)) {
                // Closes this window before opening hero selection. fightHandler then sends the
                // fight for the kept profile.
                UIManager.Close (this);
                UIManager.Open<HeroChooseUI> ().SetPopUI (UserFormationDataBase.TYPE_TOLLGATE, new HeroChooseUI.ChooseDelegate (this.fightHandler));
            }
        } else if (go == oneBtn.gameObject) {
            SweepFight(1);
        } else if (go == tenBtn.gameObject) {
            // Only the multi-sweep button needs the VIP CanSweep flag.
            if (!Profile.Instance.user.getVip().CanSweep)
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("campaignChallengeVipLack"));
                return;
            }
            SweepFight(sweepnum);
        } else if (go == btnReturn.gameObject) {
            UIManager.Close (this);
        }
    }
    /// <summary>
    /// Passes when at least num attempts are left and price type 103 covers cost × num. For
    /// example, a cost of 6 with num 3 checks for 18.
    /// </summary>
    private bool checkFight (int num=1) {
        if (profile.GetLeftNum (info) < num) {
            UIManager.Open<PopTipUI> ().SetPopUI (Localization.Get ("campaignChallengeLacknull"));
            return false;
        }
        if (!Profile.Instance.CheckPrice (103, 0, profile.cost * num, true)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 开始闯关
    /// </summary>
    private void fightHandler (GameObject go, List<UserHeroData> herolist,bool confirm) {
        if (confirm) {
            UIManager.Lock ();
            CampaignPanel.showId = profile.id;
            new RpcCampaignfight (profile).GetRequest ();
        }
    }

    /// <summary>
    /// 扫荡
    /// </summary>
    private void SweepFight (int time) {
        if (!checkFight (time)) {
            return;
        }
        // needdiamond holds the free sweeps left. When time exceeds it, the difference is priced
        // under type 101 and confirmed in a popup. For example, 2 free and time 5 asks about 3.
        int needdiamond = Mathf.Max(0,Profile.Instance.user.getVip().freeMopup-Profile.Instance.userExtend.sweep);

        if (needdiamond < time) {
            if(Profile.Instance.CheckPrice(101,0,(time - needdiamond),true)){
            UIManager.Open<PopUpUI>().SetPopUI(2, 
                string.Format(Localization.Get("campaignDiamondCostTip"), time-needdiamond),
                null,null,
                (v1, v2) =>{
                        if(v2){
                            StartCoroutine(fight(time));
                        }
            });
            }
            return;
        }
        StartCoroutine (fight (time));
    }

    /// <summary>
    /// 发回扫荡
    /// </summary>
    private IEnumerator fight (int times) {
        UIManager.Lock ();
        CampaignPanel.showId = profile.id;
        yield return StartCoroutine (new RpcCampaignsweep (profile, times).execute ());
        refresh ();
    }
    /// <summary>
    /// Clears the static Instance after the base teardown.
    /// </summary>
    protected override void Terminate () {
        base.Terminate ();
        Instance = null;
    }
}
