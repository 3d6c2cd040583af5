/*
 * Popup showing the player's union's chaos gvg award, match result and record list, opened and
 * closed through UIManager as a modal panel. Initialite fills the static labels and then calls
 * refresh, and refresh recomputes the view from Profile.Instance.userUnion. LateUpdate starts
 * UnionMemberPanel.gotoUnionChaosgvg on the first frame and again whenever the local hour changes.
 * While the popup is alive it keeps UnionMemberPanel.instance.SpecActive false, and Terminate sets
 * it back to true.
 */
using UnityEngine;

public class ChaosgvgAwardPopup : BaseChaosgvgAwardPopup, IModal {
    public static ChaosgvgAwardPopup instance;
    private AudioSource sounditem;
    /// <summary>
    /// Starts at -1, which no real hour matches, so the first LateUpdate always fires the coroutine
    /// once; after that it fires only on an hour rollover.
    /// </summary>
    private int prehour = -1;

    protected override void Initialite() {
        // UIManager.PushPrevPanel reactivates a panel only if its SpecActive is true, so clearing
        // it keeps the member panel hidden while this popup is open.
        if (UnionMemberPanel.instance) {
            UnionMemberPanel.instance.SpecActive = false;
        }
        base.Initialite();
        instance = this;
        Util.setTextureAlpha(actorSpt, "gvghero");
        herolist.CellRenderName = "ChaosgvgAwardRender";
        awardTxt.text = Localization.Get("awardtip");
        awardTxt1.text = Localization.Get("choasawardtip1");
        awardTxt2.text = Localization.Get("choasawardtip2");
        tipTxt.text = Localization.Get("choasawarddesc");
        ruleBN.text= Localization.Get("arenarule");
        // Created here, used only by OnNPCClick, and destroyed in Terminate.
        sounditem = DelayPlaySound.setSoundObj(transform);
        UIEventListener.Get(actorSpt.gameObject).onClick = OnNPCClick;
        refresh();
    }

    void LateUpdate() {
        int nowhour = TimeUtil.GetNow().Hour;
        if (prehour != nowhour) {
            prehour = nowhour;
            CoroutineUtil.Instance.StartCoroutine(UnionMemberPanel.gotoUnionChaosgvg());
        }
    }

    public void refresh() {
        UserUnionData userUnion = Profile.Instance.userUnion;
        // True when the union has not joined (gvgJoin == 0) or has joined but has no target yet;
        // this picks the group-fail view over the result view.
        bool canjoin = userUnion.unions.gvgJoin == 0 || userUnion.chaosgvgTarget==null;
        groupfailSpt.gameObject.SetActive(canjoin);
        resultSpt.gameObject.SetActive(!canjoin);
        if (canjoin) {
            int jointime = userUnion.getNextJoinTime();
            // Joined-without-target gets "choasgroupfail1", not joined gets "choasgroupfail2";
            // either is formatted with the next join time.
            failTxt.text = string.Format(userUnion.unions.gvgJoin!=0?Localization.Get("choasgroupfail1"):Localization.Get("choasgroupfail2"), TimeUtil.IntToDataTime(jointime));
            if (userUnion.unions.gvgJoin != 0) {
                int[] awards = userUnion.getChaosgvgAward();
                awardnumTxt1.text = awards[0] + string.Empty;
                // The second award is shown only if the current user appears in chaosgvgList;
                // otherwise it reads "0".
                awardnumTxt2.text = joinGvg() ? awards[1] + string.Empty : "0";
            } else {
                awardnumTxt1.text = "0";
                awardnumTxt2.text = "0";
            }
            tipTxt.text = string.Empty;

        } else {
            int[] awards = userUnion.getChaosgvgAward();
            awardnumTxt1.text = awards[0] + string.Empty;
            awardnumTxt2.text = joinGvg() ? awards[1] + string.Empty : "0";
        }
        // Before step 5 both award numbers become the placeholder text, and union info and records
        // are skipped by the early return.
        if (userUnion.getStep() < 5) {
            awardnumTxt2.text = awardnumTxt1.text = Localization.Get("nulltxt");
            tipTxt.text = string.Empty;
            return;
        }
        setUnionInfo(userUnion.chaosgvgTarget);
        // Records are loaded lazily: while the list is null a request is sent instead of filling
        // herolist.
        if (Profile.Instance.userUnion.chaosRecortList == null) {
            new RpcUniongvgresult().GetRequest();
        } else {
            herolist.setData(userUnion.chaosRecortList, true);
        }
    }

    private bool joinGvg() {
        // Linear scan matching the logged-in user's id against each gvg entry.
        foreach (UnionGvgData data in Profile.Instance.userUnion.chaosgvgList) {
            if (data.userId == Profile.Instance.user.id) {
                return true;
            }
        }
        return false;
    }

    private void setUnionInfo(UnionData targetunion) {
        UserUnionData userUnion = Profile.Instance.userUnion;
        classImg0.spriteName = "fangpinzhi" + userUnion.unions.getQuality();
        unionIcon0.mainTexture = Util.GetIconTexture(userUnion.unions.unionIcon);
        unionnameLeft.text = userUnion.unions.unionName;

        // gvgWin 1 shows winSpt1 and 0 shows winSpt2; any other value shows neither.
        winSpt1.gameObject.SetActive(userUnion.unions.gvgWin == 1);
        winSpt2.gameObject.SetActive(userUnion.unions.gvgWin == 0);
        // The tip is non-empty only when gvgWin is 2, so the only key ever built here is
        // "chaosgvgres2".
        resultTip.text = userUnion.unions.gvgWin != 2 ? string.Empty : Localization.Get("chaosgvgres" + userUnion.unions.gvgWin);


        // With no target, the right-hand side keeps whatever it showed before.
        if (targetunion != null) {
            classImg1.spriteName = "fangpinzhi" + targetunion.getQuality();
            unionIcon1.mainTexture = Util.GetIconTexture(targetunion.unionIcon);
            unionnameRight.text = targetunion.unionName;
        }
    }

    protected override void ButtonClickHandler(GameObject go) {
        if (go == closeBN.gameObject) {
            UIManager.Close(this);
        } else if (go == ruleBN.gameObject) {
            // The rule text is formatted with the rule times of steps 1 and 2.
            UIManager.Open<RulePopup>().setText(Localization.Get("arenarule"), string.Format(Localization.Get("chaosruledesc"), Profile.Instance.userUnion.getStepRuleTime(1), Profile.Instance.userUnion.getStepRuleTime(2)));
        }
    }

    private void OnNPCClick(GameObject go) {
        // Skips the click while a voice is still playing, so voices never overlap.
        if (go == actorSpt.gameObject && sounditem != null && !sounditem.isPlaying) {
            string voicesource = StaticData.Instance.voiceDictionary[9002].voice;
            DelayPlaySound.playSound(sounditem, voicesource);
        }
    }

    protected override void Terminate() {
        if (sounditem != null) {
            Destroy(sounditem);
            sounditem = null;
        }
        instance = null;
        if (UnionMemberPanel.instance) {
            UnionMemberPanel.instance.SpecActive = true;
        }
        base.Terminate();
    }

}
