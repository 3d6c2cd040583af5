/*
 * Runs a numbered tutorial sequence. StartGuide writes the step into
 * Profile.Instance.userExtend.newstep, reads that step's GuideData and switches on its integer
 * guideType to open a GuideTalk or GuideAction window, report the step, pick the leader hero or
 * open the rename popup. FindActiveObject resolves the control the player must click for the
 * current step and stores it in the static activeObject, which the open calls then receive.
 * StartNextGuide moves newstep to the step's nextStep and starts it, or calls AbortGuide when no
 * data is left. Because FindActiveObject reads the current step, newstep must be set before it
 * runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class GuideManager {

    public enum GuideType
    {
        Dialogue = 0,             //对话
        Action = 1,               //点击动画
        CameraAction = 2,         //镜头动画
        Other = 3,                //其他效果
    }

    public static int guideStep;    //激活的新手指引步骤
    /// <summary>
    /// Filled by FindActiveObject through setActiveObject and reset to null each time the step
    /// advances. It is handed to GuideTalk.open and GuideAction.open.
    /// </summary>
    private static GameObject activeObject;  //激活的用于点击的新手指引控件
    /// <summary>
    /// Stored by fireGuide and used to build the battle's GuideHeroInfo.
    /// </summary>
    private static int country;

    public static void setActiveObject(GameObject go)
    {
        activeObject = go;
    }

    /// <summary>
    /// Setting newstep comes first because GetCurrentGuideData and FindActiveObject both read the
    /// current step from the profile. The step argument is used only for that assignment.
    /// </summary>
    public static void StartGuide(int step)
    {
        Profile.Instance.userExtend.newstep = step;
        GuideData guidedata = Profile.Instance.userExtend.GetCurrentGuideData();
        // A guideType with no case here opens nothing, but the save request and the 2024 check
        // below still run.
        switch (guidedata.guideType)
        {
            case 1:
                // Types 1 and 12 open the talk window with no data and no target. They differ only
                // in the last argument, 3.0f against 0.
                GuideTalk.open(null, null, 0, false, 0, false, 3.0f);
                break;
            case 12:
                GuideTalk.open(null, null, 0, false, 0, false, 0);
                break;
            case 2:
                FindActiveObject();
                GuideAction.open(guidedata, activeObject, 0);
                break;
            case 21:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 0);
                break;
            case 2111:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 2, true, 0.5f);
                break;
            case 2112:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 2, true, 1f);
                break;
            // Unlike its neighbours, type 22 does not look up a target, so it passes whatever
            // activeObject already holds. After NextGuideFunction or NextGuideIEnumerator that is
            // null unless setActiveObject was called in between.
            case 22:
                GuideTalk.open(guidedata, activeObject, 1);
                break;
            case 3:
                FindActiveObject();
                GuideAction.open(guidedata, activeObject, 1);
                break;
            case 4:
                FindActiveObject();
                GuideAction.open(guidedata, activeObject, 2);
                break;
            case 5:
                GainHeroGuide();
                break;
            case 6:
                PlayChangeName();
                break;
            // Both types send the step id to the server. Type 7 then advances to the next step,
            // while type 8 stays on the current one.
            case 7:
                ReportGuide(guidedata, true);
                break;
            case 8:
                ReportGuide(guidedata, false);
                break;
            case 9:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 0, false, 0, false, 0, false);
                break;
            case 91:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 2, false, 0, false, 0, false);
                break;
            case 92:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 2, false, 1f, false, 0, false);
                break;
            /***新手指引优化 start***/
            case 211:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 2);
                break;
            /***新手指引优化 end***/
            case 2119:
                FindActiveObject();
                GuideTalk.open(guidedata, activeObject, 2, false, 0, true);
                break;
        }


        /***新手指引优化 strat***/
        if (guidedata.saveid != 0)
        {
            new RpcUsersavestep2(guidedata.saveid).GetRequest();
        }

        // Step 2024 closes the talk window right after the switch may have opened it. This relies
        // on GuideTalk.instance being non-null.
        if (guidedata.id == 2024)
        {
            GuideTalk.instance.CloseTalk();
        }
        /***新手指引优化 end***/
    }

    /// <summary>
    /// Hides the Kael scene's play view if that scene exists, then advances. For example, a newstep
    /// of 1205 advances at once, while 905 goes through the coroutine, which first closes GuideTalk
    /// and waits a frame.
    /// </summary>
    public static void StartNextGuide()
    {
		if (KaelSceneUI.Instance != null) {
			KaelSceneUI.Instance.SetPlayShow(false);
		}
        if (Profile.Instance.userExtend.newstep > 1000)
        {
            NextGuideFunction();
        }
        else
        {
            CoroutineUtil.Instance.StartCoroutine(NextGuideIEnumerator());
        }
    }

    /// <summary>
    /// Reads the current step, moves newstep to its nextStep and reads again. If either lookup
    /// returns null, the sequence ends through AbortGuide. Clearing activeObject keeps the previous
    /// step's target from reaching a step that does no lookup of its own.
    /// </summary>
    public static  void  NextGuideFunction()
    {
        GuideData guideData = Profile.Instance.userExtend.GetCurrentGuideData();
        if (guideData != null)
        {
            Profile.Instance.userExtend.newstep = guideData.nextStep;
            guideData = Profile.Instance.userExtend.GetCurrentGuideData();
            activeObject = null;
        }
        if (guideData != null)
        {
            StartGuide(Profile.Instance.userExtend.newstep);
        }
        else
        {
            AbortGuide();
        }
    }

    public static IEnumerator NextGuideIEnumerator()
    {
		if (GuideTalk.instance != null) {
			UIManager.Close<GuideTalk>();
		}

        // Defers the step change to the end of the frame in which the talk window was closed.
        yield return new WaitForEndOfFrame();

        GuideData guideData = Profile.Instance.userExtend.GetCurrentGuideData();
        if (guideData != null)
        {
            Profile.Instance.userExtend.newstep = guideData.nextStep;
            guideData = Profile.Instance.userExtend.GetCurrentGuideData();
            activeObject = null;
        }
        if (guideData != null)
        {
            StartGuide(Profile.Instance.userExtend.newstep);
        }
        else
        {
            AbortGuide();
        }
    }

    /// <summary>
    /// First looks up the object named in guidedata.activeObject. The switch on the step id then
    /// replaces that result for the listed steps, so ids not listed keep the name lookup. A case
    /// may set null, as 1105 does outside language type 2. Every case reads a singleton panel, so
    /// that panel must already be open.
    /// </summary>
    private static void FindActiveObject()
    {
        GameObject go = null;
        GuideData guidedata = Profile.Instance.userExtend.GetCurrentGuideData();
        if (guidedata.activeObject != string.Empty)
        {
            go = GameObject.Find(guidedata.activeObject);
        }
        switch (guidedata.id)
        {


            /***新手指引优化 start***/
            case 1203:
                go = GameObject.Find("cmp1101");
                break;
            case 1204:
                go = CampaignDetailBase.instance.fightBtn.gameObject;
                break;
            case 1206:
                // Steps 1206 to 1209 point at list items 3, 2, 1 and 0 in turn. The hero list must
                // therefore hold at least four items when step 1206 runs.
                go = HeroChooseUI.instance.list.getItemList()[3];
                break;
            case 1207:
                go = HeroChooseUI.instance.list.getItemList()[2];
                break;
            case 1208:
                go = HeroChooseUI.instance.list.getItemList()[1];
                break;
            case 1209:
                go = HeroChooseUI.instance.list.getItemList()[0];
                break;
            case 1210:
                go = HeroChooseUI.instance.fightBtn.gameObject;
                break;
            case 1212:
                go = getFullFightRender();
                break;
            case 1214:
                go = fightUI.instance.nextBN.gameObject;
                break;
            case 1218:
                go = CampaignPanel.Instance.btnReturn.gameObject;
                break;
            case 1102:
                // LanguageType 2 selects the TavernUI2 and TavernPopUp2 panels; any other value
                // selects TavernUI and TavernPopUp.
                if(MainGame.instance.LanguageType == 2){
                    go = TavernUI2.Instance.button1.gameObject ;
                }else{
                    go = TavernUI.Instance.button1.gameObject;
                }
                break;
            case 1108:
            // Steps 1104 and 1108 share the popup's OK button.
            case 1104:
                if(MainGame.instance.LanguageType == 2){
                    go = TavernPopUp2.Instance.okBtn.gameObject;
                }else{
                    go = TavernPopUp.Instance.okBtn.gameObject;
                }
                break;
            case 1105:
                if(MainGame.instance.LanguageType == 2){
                    go = TavernUI2.Instance.bn1gcell1.gameObject;
                }else{
                    go = null;
                }
                break;
            case 1106:
                if(MainGame.instance.LanguageType == 2){
                    go = TavernUI2.Instance.button3.gameObject;
                }else{
                    go = TavernUI.Instance.button3.gameObject;
                }
                break;
            case 1110:
                if(MainGame.instance.LanguageType == 2){
                    go = TavernUI2.Instance.btnReturn.gameObject;
                }else{
                    go = TavernUI.Instance.btnReturn.gameObject;
                }
                break;
            /***新手指引优化 end***/
            /***新手指引优化 start***/
            case 3201:
                go = RuneUI.Instance.heroButton.gameObject;
                break;
            case 3203:
                go = EnchantHeroPop.instance.myHeroList.gameObject;
                break;
            case 3205:
                go = RuneUI.Instance.list.getItemList()[0];
                break;
            /***新手指引优化 end***/
            /***新手指引优化 start***/
            case 3701:
                go = PackageUI.Instance.bngcell4.gameObject;
                break;
            case 3702:
                go = PackageUI.Instance.getDrinkGameobject();
                break;
            case 3703:
                go = PackageUI.Instance.sellBtn.gameObject;
                break;
            case 3704:
                go = PackageItemUsePop.instance.list.getItemList()[0];
                break;
            case 3705:
                go = PackageItemUsePop.instance.closeBtn.gameObject;
                break;
            /***新手指引优化 start***/

            /***新手指引优化 start***/
            case 3401:
            // Steps 3401 and 3403 target the first list item, and 3402 and 3404 the upgrade
            // button, so the two pairs alternate.
            case 3403:
                go = KaelSceneUI.Instance.list.getItemList()[0];
                break;
            case 3402:
            case 3404:
                go = KaelSceneUI.Instance.upBtn.gameObject;
                break;
            /***新手指引优化 end***/
            /***新手指引优化 start***/
            case 3801:
                go = CampaignPanel.Instance.selectTypeBN.gameObject ;
                break;
            case 3802:
                go = CampaignPanel.Instance.elite.gameObject;
                break;
            case 3803:
                go = GameObject.Find ("cmp1201");
                break;
            /***新手指引优化 end***/
            /***新手指引优化 start***/
            case 3901:
                go = ChipSynthesisPanel.Instance.list.getItemList()[0];
                break;
            case 3902:
                go = ChipSynthesisPanel.Instance.synBN.gameObject;
                break;
            /***新手指引优化 end***/
            /***新手指引优化 start***/
            case 3301:
                go = TalentPopup.instance.talentlist[0].gameObject;
                break;
            case 3302:
                go = TalentPopup.instance.saveBN.gameObject;
                break;
            /***新手指引优化 end***/

            /***新手指引优化 start***/
            case 3501:
                go = HeroInfoDescPopup.instance.btn3.gameObject;
                break;
            case 3502:
                go = HeroInfoDescPopup.instance.skillgcell0.GetComponent<HeroSkillRender>().skillvpBN.gameObject;
                break;
            /***新手指引优化 end***/
            case 202:
            // Steps 202, 302, 402 and 502 all target the hero button held by GuideDirector.
            case 302:
            case 402:
            case 502:
                go = GuideDirector.instace.HeroButton;
                break;
            /***新手指引优化 start***/
            case 3001:
                // Takes the first entry of the hero panel's skill list and returns that entry's
                // level-up button.
                go = HeroInfoPanel.instance.skillList.getItemList()[0].gameObject.GetComponent<HeroSummonSkillRender>().upLevel.gameObject;
                break;
            case 3011:
                go = HeroChooseUI.instance.summonBN.gameObject;
                break;
            /***新手指引优化 end***/

            /***新手指引优化 start***/
            case 3101:
                go = ArenaPanel.instance.enemygcell2.GetComponent<ArenaRender>().fightBN.gameObject;
                break;
            case 3601:
                go = EnchantUI.instance.ruleBN.gameObject;
                break;
            /***新手指引优化 end***/

            /***新手指引优化 start***/
            case 2001:
                go = MainUI.instance.rightBar.btnHero.gameObject;
                break;
            case 2003:
                go = HeroInfoPanel.instance.getHeroRenderObject(3);
                break;
            /***新手指引优化 end***/
            case 2004:
                go = HeroInfoDescPopup.instance.equipgcell3.gameObject;
                break;
            /***新手指引优化 start***/
            case 2005:
                go = EquipSynthesisPopup.instance.okBN.gameObject;
                break;
            /***新手指引优化 end***/
            case 2008:
                go = HeroInfoDescPopup.instance.closeBtn.gameObject;
                break;
            /***新手指引优化 start***/
            case 2010:
                go = MainUI.instance.rightBar.btnTask.gameObject;
                break;
            case 2012:
                go = TaskPopup.instance.getGuideRenderObject();
                break;
            case 2015:
                go = TaskPopup.instance.closeBN.gameObject;
                break;
            /***新手指引优化 end***/
            case 2016:
                go = MainUI.instance.rightBar.btnHero.gameObject;
                break;
            case 2018:
                go = HeroInfoPanel.instance.getHeroRenderObject(14);
                break;
            case 2019:
                go = PopUpUI.instance.okBN.gameObject;
                break;

            /***新手指引优化 start***/
            case 3903:
                go = ChipSynthesisPop.instance.okBN.gameObject;
                break;
            /***新手指引优化 end***/
        }
        // Stores the result even when it is null, replacing any earlier target.
        setActiveObject(go);
    }

    /// <summary>
    /// Called when NextGuideFunction or NextGuideIEnumerator finds no data for the next step. It
    /// sends the "actors_start" event, closes the talk window if one is open, then sends
    /// "kael_move".
    /// </summary>
    public static void AbortGuide()
    {
        UIEventCenter.DispatchEvent("actors_start", null);

		if (GuideTalk.instance != null) {
			UIManager.Close<GuideTalk>();
		}

        UIEventCenter.DispatchEvent("kael_move", null);
    }

    private static void FinishGuide(int step)
    {

    }

    /// <summary>
    /// Waits only until the end of the current frame before starting the step. PlayGuideStepWait is
    /// the variant that waits delay seconds.
    /// </summary>
    public static IEnumerator PlayGuideStep(int step, float delay=1)
    {
		yield return new WaitForEndOfFrame();
        StartGuide(step);
    }

    public static IEnumerator PlayGuideStepWait(int step, float delay = 1)
    {
        // With the default delay, the step starts one second after the coroutine begins.
        yield return new WaitForSeconds(delay);
        StartGuide(step);
    }

    //获取第一个英雄的处理
    public static void GainHeroGuide()
    {
        // Looks up the chosen leader by zhugongId and copies that hero's icon into the user's
        // image. It then sets newHandStep to 904 and sends the leader choice with index, icon and
        // 0. It does not advance the guide itself.
        int index = Profile.Instance.zhugongindex;
        int heroId = Profile.Instance.zhugongId;
        HeroInfoData heroData = StaticData.Instance.heroDictionary[heroId];
        string icon = heroData.icon;
        Profile.Instance.user.imgurl = icon;

        Profile.newHandStep = 904;

        new RpcUserselectleader(index, icon,0).GetRequest();
    }

    public static void PlayChangeName()
    {
        // Grants the profile's items through Award before the rename popup opens.
        Award award = new Award(Profile.Instance.items, (Award.QuitDelegate)null);
        award.getAward(0, string.Empty);

        CorpsNamePopup popup=UIManager.Open<CorpsNamePopup>();
        // The popup's close button is disabled and grayed.
        popup.closeBN.disabled = true;
        Function.SetGray(popup.closeBN.gameObject,true);
    }

    /// <summary>
    /// Builds a level-1, rank-1 hero record with zero experience and returns it without storing it
    /// anywhere.
    /// </summary>
    public static UserHeroData addHero(int itemid)
    {
        UserHeroData userdata = new UserHeroData();
        userdata.id = itemid;
        userdata.level = 1;
        userdata.exp = 0;
        userdata.rank = 1;

        // The star comes from the hero info after id is set. CalculateAllProperty runs last so it
        // works from the finished id, level, rank and star.
        userdata.star = userdata.GetheroInfo().initialStar;
        userdata.CalculateAllProperty();
        
        return userdata;
    }

    public static void ReportGuide(GuideData gd, bool next)
    {
        // Sends gd.id, not gd.saveid, in the save request.
        new RpcUsersavestep(gd.id).GetRequest();

        if (next)
        {
            StartNextGuide();
        }
    }

    public static void fireGuide(int c)
    {
        // Marks the profile as being in the guide battle before the battle starts.
        Profile.Instance.isGuideBattle = true;

        country = c;
        GuideHeroInfo myguide = new GuideHeroInfo(country);

        // The battle coroutine runs on MainGame.instance, so it keeps running independently of any
        // guide window.
        MainGame.instance.StartCoroutine(BattleMain.Begin(0, myguide,0));


    }

    /// <summary>
    /// Returns the first hero render in the fight UI whose FightRender.isFull is true, or null if
    /// none is full. Step 1212 uses it as its click target, and a null result leaves that step
    /// without a target.
    /// </summary>
    public static GameObject getFullFightRender()
    {
        foreach (GameObject fr in fightUI.instance.heroList.items)
        {
            if (fr.GetComponent<FightRender>().isFull)
            {
                return fr;

            }
        }
        return null;
    }
}
