/*
 * The main chaos guild battle window reads the union's current step and shows one panel for it.
 * Step 0 shows the start time, step 1 the join controls, step 2 the defence formation, and steps 3
 * and 4 the two battle lists. Initialite fills the fixed texts, sets the cell renderers and calls
 * refresh once. LateUpdate keeps the countdown current and reloads through
 * UnionMemberPanel.gotoUnionChaosgvg on each hour change, or in step 4 once uniongvgTime has
 * passed. The static instance is cleared in Terminate, which also turns
 * UnionMemberPanel.SpecActive back on.
 */
using UnityEngine;

public class ChaosgvgPopup : BaseChaosgvgPopup, IModal
{

    public static ChaosgvgPopup instance;
    /// <summary>
    /// Cached by refresh and read by LateUpdate, so it is only as current as the last refresh.
    /// </summary>
    public int curstep;

    private UnionGvgData curInfo;
    private AudioSource sounditem;
    /// <summary>
    /// Initialite overwrites this with the current hour, so the first frame does not trigger a
    /// reload.
    /// </summary>
    private int prehour = -1;

    public ChaosgvgPopup()
    {

    }

    protected override void Initialite()
    {
        base.Initialite();
        instance = this;

        Util.setTextureAlpha(actorSpt2, "gvghero");
        addTxt.text = Localization.Get("chaosgvgaddtip");
        heroGroup.CellRenderName = "ChaosgvgHeroRender";
        this.stepGroup.CellRenderName = "ChaosgvgStepRender";
        leftList.CellRenderName = "ChaosgvgFightRender";
        rightList.CellRenderName = "ChaosgvgFightRender";

        // This part of the member panel stays off while this window is open, and Terminate
        // switches it back on.
        if (UnionMemberPanel.instance)
        {
            UnionMemberPanel.instance.SpecActive = false;
        }

        ruleBN.text = Localization.Get("arenarule");
        formationTxt.text = Localization.Get("arenahero");
        formationBN.text = Localization.Get("choassetformaion");
        refreshBN.text = Localization.Get("chaosgvgrefresh");

        prepareTip.text = Localization.Get("choaspreparetip");

        prehour = TimeUtil.GetNow().Hour;

        sounditem = DelayPlaySound.setSoundObj(transform, true);
        UIEventListener.Get(actorSpt2.gameObject).onClick = this.OnNPCClick;

        this.refresh();
    }

    void LateUpdate()
    {
        // Only the hour is compared, so any change, including 23 to 0, triggers one reload per
        // hour.
        int hour = TimeUtil.GetNow().Hour;
        if (prehour != hour)
        {
            prehour = hour;
            CoroutineUtil.Instance.StartCoroutine(UnionMemberPanel.gotoUnionChaosgvg());
        }

        // This covers steps 0, 1 and 2. The text shows the difference between now and the start
        // time of step 3, and both description labels get the same text.
        if (curstep <= 1 || curstep == 2)
        {
            int time = Profile.Instance.userUnion.getTimerFromStep(3);
            this.descTxt.text = string.Format(Localization.Get("chaosjointime"), TimeUtil.FormatTime((time - TimeUtil.GetNowInt()), 1));
            this.descTxt2.text = descTxt.text;
        }


        if (curstep == 4 && curInfo != null)
        {
            // In step 4, a passed, nonzero uniongvgTime with fewer than 2 fights left triggers a
            // reload. Setting the time to 0 first keeps this from firing again on every later
            // frame.
            if (TimeUtil.GetNowInt() >= Profile.Instance.userUnion.uniongvgTime)
            {
                if (Profile.Instance.userUnion.uniongvgTime != 0 && curInfo.fightTimes < 2)
                {
                    Profile.Instance.userUnion.uniongvgTime = 0;
                    CoroutineUtil.Instance.StartCoroutine(UnionMemberPanel.gotoUnionChaosgvg());
                }
            }
        }
    }

    public void refresh()
    {
        // The step bar always gets the five labels "1" to "5", and each cell decides its own
        // highlight from the current step.
        this.stepGroup.setData(new System.Collections.Generic.List<string> { "1", "2", "3", "4", "5" });
        // Every step panel is hidden first, so only the branch below for the current step turns
        // its own panels back on.
        step1Spt.gameObject.SetActive(false);
        stepwarSpt.gameObject.SetActive(false);
        step2Spt.gameObject.SetActive(false);
        step0Spt.gameObject.SetActive(false);
        prepareTip.gameObject.SetActive(false);
        actorSpt.gameObject.SetActive(false);
        refreshBN.gameObject.SetActive(false);

        UserUnionData curunion = Profile.Instance.userUnion;
        curstep = curunion.getStep();

        if (curstep == 0)
        {
            this.actorSpt.gameObject.SetActive(true);
            startTxt.text = string.Format(Localization.Get("choasstartdesc"), TimeUtil.IntToDataTime(UserUnionData.CHOAS_TIME[0]));
            step0Spt.gameObject.SetActive(true);
        }
        else if (curstep == 1)
        {
            this.actorSpt.gameObject.SetActive(true);
            step1Spt.gameObject.SetActive(true);

            // A nonzero gvgJoin counts as already joined.
            bool isjoin = curunion.unions.gvgJoin != 0;
            // Chairman and member differ only when the union has not joined: the chairman gets an
            // active join button, while a member gets a tip and a hidden button.
            if (curunion.curuserInfo.title == UserUnionData.TITLE_CHAIRMAN)
            {
                if (isjoin)
                {
                    this.tipTxt.text = Localization.Get("chaosjoinmemebertip");
                    joinBN.text = Localization.Get("chaosjoncon");
                    joinBN.graydisabled = true;
                }
                else
                {
                    this.tipTxt.text = Localization.Get("chaosjoinchairmantip");
                    joinBN.text = Localization.Get("chaosjoinbn");
                    joinBN.gameObject.SetActive(true);
                }
            }
            else
            {

                if (isjoin)
                {
                    this.tipTxt.text = Localization.Get("chaosjoinmemebertip");
                    joinBN.text = Localization.Get("chaosjoncon");
                    joinBN.graydisabled = true;
                }
                else
                {
                    this.tipTxt.text = Localization.Get("chaosjoinmemebertip2");
                    joinBN.gameObject.SetActive(false);
                }
            }

            // The button backing follows the join button's visibility.
            this.bnspt.gameObject.SetActive(joinBN.gameObject.activeSelf);
        }
        else if (curstep == 3 || curstep == 4)
        {
            // Step 3 shows the preparation tip, and step 4 shows the refresh button and the
            // remaining attack count.
            prepareTip.gameObject.SetActive(curstep == 3);
            refreshBN.gameObject.SetActive(curstep == 4);

            this.stepwarSpt.gameObject.SetActive(true);
            this.leftList.setData(curunion.chaosgvgList, true);
            this.rightList.setData(curunion.chaosgvgTargetList, true);

            setUnionInfo(curunion.chaosgvgTarget);

            // curInfo is also read by LateUpdate for the step 4 timer check.
            curInfo = curunion.getChaosgvgInfo();
            if (curInfo != null)
            {
                this.leftTxt.gameObject.SetActive(curstep == 4);
                this.leftTxt.text = string.Format(Localization.Get("choasleft"), curInfo.fightTimes);
            }
        }
        else if (curstep == 2)
        {
            this.step2Spt.gameObject.SetActive(true);
            this.refreshFormaition();
        }
    }

    private void setUnionInfo(UnionData targetunion)
    {
        UserUnionData curunion = Profile.Instance.userUnion;
        // The quality number is appended to the sprite name; for example, quality 2 gives
        // "fangpinzhi2".
        this.classImg0.spriteName = "fangpinzhi" + curunion.unions.getQuality();
        this.unionIcon0.mainTexture = Util.GetIconTexture(curunion.unions.unionIcon);
        this.unionnameLeft.text = curunion.unions.unionName;

        // Without a target union, the right side keeps whatever it showed before.
        if (targetunion != null)
        {
            this.classImg1.spriteName = "fangpinzhi" + targetunion.getQuality();
            this.unionIcon1.mainTexture = Util.GetIconTexture(targetunion.unionIcon);
            this.unionnameRight.text = targetunion.unionName;
        }
    }

    /// <summary>
    /// Only a confirmed choice redraws the defence formation.
    /// </summary>
    private void formaitionHandler(GameObject go, System.Collections.Generic.List<UserHeroData> hero, bool confirm)
    {
        if (confirm)
        {
            refreshFormaition();
        }
    }

    private void refreshFormaition()
    {
        UserFormationData curFormation = Profile.Instance.GetFormationByType(UserFormationDataBase.TYPE_GVG_DEFEND);
        this.heroGroup.setData(curFormation.Getheros);
        this.powerTxt.text = string.Format(Localization.Get("arenaitemt2"), curFormation.GetFightNum());
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == this.closeBN.gameObject)
        {
            UIManager.Close(this);
            return;
        }
        if (go == ruleBN.gameObject)
        {
            // The rule text is filled with the rule times of steps 1 and 2.
            UIManager.Open<RulePopup>().setText(Localization.Get("arenarule"), string.Format(Localization.Get("chaosruledesc"), Profile.Instance.userUnion.getStepRuleTime(1), Profile.Instance.userUnion.getStepRuleTime(2)));
            return;
        }
        if (go == joinBN.gameObject)
        {
            new RpcUniongvgjoin().GetRequest();
            return;
        }

        if (go == formationBN.gameObject)
        {
            UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_GVG_DEFEND, this.formaitionHandler);
            return;
        }

        if (go == refreshBN.gameObject)
        {
            // Clearing uniongvgTime before the reload also disarms the step 4 check in LateUpdate,
            // which needs a nonzero value.
            Profile.Instance.userUnion.uniongvgTime = 0;
            CoroutineUtil.Instance.StartCoroutine(UnionMemberPanel.gotoUnionChaosgvg());
            return;
        }
    }

    private void OnNPCClick(GameObject go)
    {
        // The voice plays only when the source is not already playing, so repeated clicks do not
        // restart it.
        if (go == actorSpt2.gameObject && sounditem != null && !sounditem.isPlaying)
        {
            string voice = StaticData.Instance.voiceDictionary[9002].voice;
            DelayPlaySound.playSound(sounditem, voice, true);
        }
    }

    protected override void Terminate()
    {
        if (sounditem != null)
        {
            // This destroys the audio source made in Initialite before the window goes away.
            GameObject.Destroy(sounditem);
            sounditem = null;
        }

        instance = null;
        if (UnionMemberPanel.instance)
        {
            UnionMemberPanel.instance.SpecActive = true;
        }
        base.Terminate();
    }
}
