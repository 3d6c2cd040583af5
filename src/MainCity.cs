/*
 * Drives the main city screen, where each building is a BuildButton child that opens one game
 * feature when clicked. Awake finds the buttons by child name, sends all of their clicks to
 * ButtonClickHandler, and registers the unlockable ones in buildingOPen keyed by function type.
 * OnEnable greys out buildings the profile has not opened yet and starts the unlock flow for the
 * first one whose level requirement is met. That flow runs OPenBuild(int), then OPenBuild(), and
 * then RollDone; it may pass through a camera scroll event, and the nowOpen field carries the
 * building between these steps. LateUpdate shows an idle hint after five seconds without input and
 * refreshes reminder flags and shop visibility every 46 frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainCity : MonoBehaviour
{
    /// <summary>
    /// Building buttons are found by child name in Awake, so renaming a child in the scene makes
    /// that FindChild return null and Awake throw.
    /// </summary>
    private BuildButton campaign;
    private BuildButton treasure;
    private BuildButton shop;
    private BuildButton shop2;
    private BuildButton shop3;
    private BuildButton smithy;
    private BuildButton arena;
    private BuildButton tavern;
    private BuildButton klotski;
    /// <summary>
    /// Returns null while MainUI.instance is missing, and OPenBuild(int) then refuses to queue an
    /// unlock.
    /// </summary>
    private UnityEngine.Camera modelCamera
    {
        get
        {
            if (MainUI.instance)
            {
                return MainUI.instance.modelCamera;
            }
            return null;
        }
    }
    private BuildButton challenge;
    private BuildButton talentBuild;
    private BuildButton unionBuild;
    private BuildButton mailBuild;
    private BuildButton kael;
    private BuildButton leaderboardBuild;
    private BuildButton fuwenBuild;
    /// <summary>
    /// Holds the building waiting for its unlock animation between OPenBuild(int) and RollDone.
    /// RollDone resets it to null, so only one unlock is in flight at a time.
    /// </summary>
    private BuildButton nowOpen;
    private BuildButton swornBuild;
    private BuildButton mineBuild;
    private BuildButton exclusiveBuild;
    private BuildButton honorBuild;
    void Awake()
    {
        campaign = transform.FindChild("campaign").GetComponent<BuildButton>();
        treasure = transform.FindChild("treasure").GetComponent<BuildButton>();
        shop = transform.FindChild("shop").GetComponent<BuildButton>();
        shop2 = transform.FindChild("shop2").GetComponent<BuildButton>();
        shop3 = transform.FindChild("shop3").GetComponent<BuildButton>();
        smithy = transform.FindChild("smithy").GetComponent<BuildButton>();
        arena = transform.FindChild("arena").GetComponent<BuildButton>();
        tavern = transform.FindChild("tavern").GetComponent<BuildButton>();
        klotski = transform.FindChild("klotski").GetComponent<BuildButton>();
        challenge = transform.FindChild("challenge").GetComponent<BuildButton>();
        talentBuild = transform.FindChild("talentBuild").GetComponent<BuildButton>();
        unionBuild = transform.FindChild("unionBuild").GetComponent<BuildButton>();
        mailBuild = transform.FindChild("mailBuild").GetComponent<BuildButton>();
        kael = transform.FindChild("kael").GetComponent<BuildButton>();
        leaderboardBuild = transform.FindChild("leaderboardBuild").GetComponent<BuildButton>();
        // The fuwenBuild field is bound to the child named "fuwen", not "fuwenBuild".
        fuwenBuild = transform.FindChild("fuwen").GetComponent<BuildButton>();
        swornBuild = transform.FindChild("swornBuild").GetComponent<BuildButton>();
        mineBuild = transform.FindChild("mineBuild").GetComponent<BuildButton>();
        exclusiveBuild = transform.FindChild("exclusiveBuild").GetComponent<BuildButton>();
        honorBuild = transform.FindChild("honorBuild").GetComponent<BuildButton>();

		// A template object that RollDone clones over each newly unlocked building.
		UI_cangbaoge_jiesuo = transform.FindChild("UI_cangbaoge_jiesuo").gameObject;

        // The shou and quan hint objects hang under the campaign building's target, so the idle
        // hint always points at campaign.
        shou = campaign.gameObject.transform.FindChild("target/shou").gameObject;
        quan = campaign.gameObject.transform.FindChild("target/quan").gameObject;

        // Every building, including those hidden later in Awake, shares one click handler, which
        // tells them apart by comparing GameObjects.
        kael.MouseUpHandl = campaign.MouseUpHandl = treasure.MouseUpHandl = shop.MouseUpHandl = shop2.MouseUpHandl = shop3.MouseUpHandl = smithy.MouseUpHandl = arena.MouseUpHandl = tavern.MouseUpHandl = klotski.MouseUpHandl = challenge.MouseUpHandl = talentBuild.MouseUpHandl = unionBuild.MouseUpHandl = mailBuild.MouseUpHandl = leaderboardBuild.MouseUpHandl = fuwenBuild.MouseUpHandl =swornBuild.MouseUpHandl = mineBuild.MouseUpHandl = exclusiveBuild.MouseUpHandl = honorBuild.MouseUpHandl = ButtonClickHandler;

        // The shou object bobs 0.2 units up and down in local space every 0.3 s, and quan spins
        // back and forth, both looping forever. They are only visible while startShou has them
        // active.
        iTween.MoveTo(shou, iTween.Hash("position", shou.transform.localPosition + Vector3.up * 0.2f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateBy(quan, iTween.Hash("amount", new Vector3(0, 0, 360f), "time", 2f, "speed", 4f, "looptype", iTween.LoopType.pingPong));
        // The special shops start hidden; shopHandler decides later whether to reveal them.
        shop2.gameObject.SetActive(false);
        shop3.gameObject.SetActive(false);

        // Only buildings registered here take part in the locked/unlocked display and the unlock
        // flow. Dictionary.Add throws on a repeated key, so the FUNCTYPE constants used here must
        // all differ.
        buildingOPen.Add(Global.FUNCTYPE_CAVE, treasure.setID(Global.FUNCTYPE_CAVE));
        buildingOPen.Add(Global.FUNCTYPE_UNION, unionBuild.setID(Global.FUNCTYPE_UNION));
        buildingOPen.Add(Global.FUNCTYPE_TRAINING, challenge.setID(Global.FUNCTYPE_TRAINING));
        buildingOPen.Add(Global.FUNCTYPE_ENCHANT, smithy.setID(Global.FUNCTYPE_ENCHANT));
        buildingOPen.Add(Global.FUNCTYPE_ARENA, arena.setID(Global.FUNCTYPE_ARENA));
        buildingOPen.Add(Global.FUNCTYPE_TALENT, talentBuild.setID(Global.FUNCTYPE_TALENT));
        buildingOPen.Add(Global.FUNCTYPE_JOURNEY, klotski.setID(Global.FUNCTYPE_JOURNEY));
        buildingOPen.Add(Global.FUNCTYPE_RUNE, fuwenBuild.setID(Global.FUNCTYPE_RUNE));
        buildingOPen.Add(Global.FUNCTYPE_KEAL, kael.setID(Global.FUNCTYPE_KEAL));
        // An optional building is registered only when its Global flag is set. Otherwise it is
        // hidden and left out of buildingOPen, so OnEnable never unlocks it.
        if (Global.swornFlag)
        {
            buildingOPen.Add(Global.FUNCTYPE_SWORN, swornBuild.setID(Global.FUNCTYPE_SWORN));
        }
        else
        {
            swornBuild.gameObject.SetActive(false);
        }

        if (Global.mineFlag)
        {
            buildingOPen.Add(Global.FUNCTYPE_MINE, mineBuild.setID(Global.FUNCTYPE_MINE));
        }
        else
        {
            mineBuild.gameObject.SetActive(false);
        }
        if (Global.exclusiveFlag)
        {
            buildingOPen.Add(Global.FUNCTYPE_EXCLUSIVE, exclusiveBuild.setID(Global.FUNCTYPE_EXCLUSIVE));
        }
        else
        {
            exclusiveBuild.gameObject.SetActive(false);
        }

        if (Global.honorFlag)
        {
            buildingOPen.Add(Global.FUNCTYPE_HONOR, honorBuild.setID(Global.FUNCTYPE_HONOR));
        }
        else
        {
            honorBuild.gameObject.SetActive(false);
        }

        // OnDestroy removes this listener, which pairs with the scroll events dispatched by
        // OPenBuild().
        UIEventCenter.AddEventListener("main_drag_roll_done", this.RollDone);
    }
    /// <summary>
    /// Sets isOper, which stops LateUpdate from counting idle time until stopShou clears it.
    /// </summary>
    public void startShou()
    {
        isOper = true;
        shou.SetActive(true);
        quan.SetActive(true);
    }
    /// <summary>
    /// Called on every building click and on enable; it resets the idle timer so the hint needs
    /// another five quiet seconds.
    /// </summary>
    public void stopShou()
    {
        noOperationTime = 0f;
        isOper = false;
        shou.SetActive(false);
        quan.SetActive(false);
    }
    /// <summary>
    /// Finishes an unlock once the camera has scrolled, or directly from OPenBuild() when no scroll
    /// is needed. The go argument is ignored.
    /// </summary>
    public void RollDone(GameObject go)
    {
        // The early return makes repeated or unrelated roll-done events harmless, because nowOpen
        // is cleared at the end.
        if (nowOpen == null)
        {
            return;
        }
        Vector3 scale = nowOpen.target.localScale;
        nowOpen.target.gameObject.SetActive(true);
        // The building is shown and its target pops in from zero to its original scale with an
        // elastic ease after 0.2 s.
        iTween.ScaleFrom(nowOpen.target.gameObject, iTween.Hash("delay", 0.2f, "scale", scale * 0.0f, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        if (nowOpen.board != null)
        {
            nowOpen.board.gameObject.SetActive(false);
        }
        // The open state is recorded in the local profile and sent to the server with
        // RpcUserbuildopen, so the next OnEnable shows the building unlocked.
        Profile.Instance.userExtend.SetBuildingOpen( nowOpen.openID.ToString());
        new RpcUserbuildopen(nowOpen.openID, 0).GetRequest();
		
		if((UI_cangbaoge_jiesuo)!=null){
			// The effect clone is parented to the building target at its origin with unit scale,
			// and it is destroyed after 5 seconds.
			GameObject UI_go = (GameObject)Instantiate(UI_cangbaoge_jiesuo) as GameObject;
			UI_go.transform.parent = nowOpen.target.transform;
			UI_go.transform.localPosition = Vector3.zero;

			UI_go.transform.localScale = new Vector3(1,1,1);
			UI_go.SetActive(true);
			Destroy(UI_go,5);
		}
		

        // Swaps the name sprite from the grey shader used for locked buildings back to the default
        // one.
        nowOpen.nam.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
        nowOpen = null;
    }
    /// <summary>
    /// Queues an unlock only for a registered id and only while the model camera exists. It starts
    /// nothing itself; OPenBuild() does that.
    /// </summary>
    public void OPenBuild(int id)
    {
        if (!buildingOPen.ContainsKey(id))
        {
            return;
        }
        if (modelCamera == null)
        {
            return;
        }
        var b = buildingOPen[id] as BuildButton;
        nowOpen = b;
    }
    /// <summary>
    /// Checks whether the queued building is on screen by mapping the top-left and bottom-right
    /// screen corners into world space through the model camera.
    /// </summary>
    public void OPenBuild()
    {
        if (nowOpen == null)
        {
            return;
        }
        Vector3 topP = modelCamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
        Vector3 downP = modelCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
        // forHeight is half the visible world height. For example, topP.y = 5 and downP.y = -5
        // give forHeight = 5.
        var forHeight = (topP.y - downP.y) / 2;
        // With that view, a target at y = 12 is 7 above the top, which is more than 5, so a full
        // roll up is requested; at y = 8 it is 3 above, so a half roll is requested. The unlock
        // itself waits for the main_drag_roll_done event.
        if (nowOpen.target.gameObject.transform.position.y > topP.y)
        {
            var pos = nowOpen.target.gameObject.transform.position;
            var height = pos.y - topP.y;
            if (height > forHeight)
            {
                UIEventCenter.DispatchEvent("main_drag_roll_up", null);
            }
            else
            {
                UIEventCenter.DispatchEvent("main_drag_roll_up_half", null);
            }
            return;
        }
        else if (nowOpen.target.gameObject.transform.position.y < downP.y)
        {
            var height = downP.y - nowOpen.target.gameObject.transform.position.y;
            if (height > forHeight)
            {
                UIEventCenter.DispatchEvent("main_drag_roll_down", null);
            }
            else
            {
                UIEventCenter.DispatchEvent("main_drag_roll_down_half", null);
            }
            return;
        }
        // The target is already inside the visible band, so the unlock runs at once.
        RollDone(null);
    }
    /// <summary>
    /// Moves an object to world z = 7 and keeps its x and y.
    /// </summary>
    private void BringToFront(GameObject go)
    {
        go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 7);
    }
    /// <summary>
    /// Moves an object to world z = 10 and keeps its x and y.
    /// </summary>
    private void PushToBack(GameObject go)
    {
        go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 10);
    }
    GameObject UI_cangbaoge_jiesuo;
    private GameObject shou;
    private GameObject quan;
    private float noOperationTime = 0;
    private bool isOper = false;
    private VipInfoData vipInfo;
    private bool hasKaelData = false;
    /// <summary>
    /// Both checks below guard against LateUpdate running before the profile and user data are
    /// loaded.
    /// </summary>
    void LateUpdate()
    {
        if (Profile.Instance == null)
        {
            return;
        }

        if (Profile.Instance.user == null)
        {
            return;
        }
        // Idle time accumulates only while the hint is off. The hint needs at least 6 energy,
        // level 5 or higher and 5 seconds without a click.
        if (!isOper)
        {
            noOperationTime += Time.deltaTime;
            if (Profile.Instance.user.energy >= 6 && Profile.Instance.user.level >= 5 && noOperationTime >= 5)
            {
                startShou();
            }
        }

        // timesnum counts 1 to 46, and at 46 it resets, so the flag refresh below runs once every
        // 46 frames rather than every frame.
        timesnum++;
        if (timesnum > 45)
        {
            timesnum = 0;
            if (Profile.Instance.userExtend == null)
            {
                return;
            }
            if (Profile.Instance.userExtend.funRemind == null)
            {
                return;
            }
            shopHandler();
            // Mail and arena flags follow the server remind flags, where a value of 1 means show.
            showFlagTween(mailBuild.flag.gameObject, Profile.Instance.userExtend.getRemindFlag(UserExtendData.REMIND_mail) == 1);
            showFlagTween(arena.flag.gameObject, Profile.Instance.userExtend.getRemindFlag(UserExtendData.REMIND_arena) == 1);
            if (Profile.Instance.userTavern != null)
            {
                bool canCome = false;
                // The tavern flag shows when the first draw has fewer than 5 uses and its cooldown
                // has passed (now >= lastTime_1 + CD_TIME_1), or when the third draw's cooldown
                // has passed.
                if (Profile.Instance.userTavern.times_1 < 5 && Profile.Instance.userTavern.lastTime_1 + UserTavernDataBase.CD_TIME_1 - TimeUtil.GetNowInt() <= 0)
                {
                    canCome = true;
                }
                if (!canCome && Profile.Instance.userTavern.lastTime_3 + UserTavernDataBase.CD_TIME_3 - TimeUtil.GetNowInt() <= 0)
                {
                    canCome = true;
                }
                showFlagTween(tavern.flag.gameObject, canCome);
            }
        }

    }
    private int timesnum;
    /// <summary>
    /// Reapplies visibility every refresh but plays the elastic pop-in after a 1 s delay only on a
    /// hidden-to-shown change, so a flag that stays on does not bounce every 46 frames.
    /// </summary>
    private void showFlagTween(GameObject gameObj, bool show)
    {
        bool old = gameObj.gameObject.activeSelf;
        gameObj.gameObject.SetActive(show);
        gameObj.transform.localScale = Vector3.one;
        if (show && old != show)
        {
            iTween.ScaleFrom(gameObj, iTween.Hash("delay", 1f, "scale", Vector3.one * 0.0f, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        }
    }


    /// <summary>
    /// Maps function type ids to their BuildButton. Values are stored as UnityEngine.Object and
    /// cast back to BuildButton wherever they are read.
    /// </summary>
    private Dictionary<int, UnityEngine.Object> buildingOPen = new Dictionary<int, UnityEngine.Object>();
    /// <summary>
    /// If buildOpen is null, the method returns before both the load-complete event and the lock
    /// display, so nothing is updated until a later enable.
    /// </summary>
    void OnEnable()
    {
        stopShou();

        if (Profile.Instance.userExtend.buildOpen == null)
        {
            return;
        }

        StartCoroutine(cityLoadComplete());

        // firstOpen == 0 means none found yet, so only positive keys can become the unlock
        // candidate.
        int firstOpen = 0;
        foreach(int key in buildingOPen.Keys){
            var bt = buildingOPen[key] as BuildButton;
            bt.init();
            // An opened building shows its target, hides its board and uses the normal shader. A
            // locked one does the opposite and is greyed out.
            if (Profile.Instance.userExtend.FindBuildingOpen(key.ToString()))
            {
                if (bt.target != null)
                {
                    bt.target.gameObject.SetActive(true);
                }
                if (bt.board != null)
                {
                    bt.board.gameObject.SetActive(false);
                }
                bt.nam.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Default");
            }
            else
            {
                if (bt.target != null)
                {
                    bt.target.gameObject.SetActive(false);
                }
                if (bt.board != null)
                {
                    bt.board.gameObject.SetActive(true);
                }
                bt.nam.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/DefaultGray");
                // A building that is still closed but whose level requirement is met becomes the
                // candidate. The first one in dictionary enumeration order wins, and only one
                // unlock starts per enable.
                if (!checkLockFunc(key))
                {
                    if (firstOpen <= 0)
                    {
                        firstOpen = key;
                    }
                }
            }
        }
        
        //开放等级够的开放项
        if (firstOpen > 0 && nowOpen == null)
        {
            //首次开放
            StartCoroutine(openBuild(firstOpen));
        }
    }

    /// <summary>
    /// Waits until the end of the frame so the event fires after this enable pass has finished.
    /// </summary>
    private IEnumerator cityLoadComplete()
    {
        yield return new WaitForEndOfFrame();
        UIEventCenter.DispatchEvent("main_city_load_complete", null);
    }

    /// <summary>
    /// Marks the building with its "new" badge and a PlayerPrefs key that ButtonClickHandler
    /// removes on the first click. It then opens BuildOpenPopup with the target and this city, from
    /// which the unlock flow can continue.
    /// </summary>
    private IEnumerator openBuild(int id)
    {
        yield return new WaitForEndOfFrame();
        GameObject n = (buildingOPen[id] as BuildButton).target.FindChild("new").gameObject;
        if (n != null)
        {
            n.SetActive(true);
            PlayerPrefs.SetInt("buildingOPen_" + id.ToString(), id);
            PlayerPrefs.Save();
        }
        UIManager.Open<BuildOpenPopup>().refresh(id, (buildingOPen[id] as BuildButton).target.gameObject, this);
    }

    /// <summary>
    /// vipInfo is fetched once and then cached for later refreshes.
    /// </summary>
    private void shopHandler()
    {
        if (vipInfo == null)
        {
            vipInfo = Profile.Instance.user.getVip();
        }
        // A shop with VIP and open-shop access is shown permanently. Otherwise a recorded find
        // time shows it for 3600 seconds; for example, a find time of 1000 keeps it visible while
        // now < 4600. With neither condition, its current visibility is left unchanged.
        if (vipInfo != null && Profile.Instance.checkOpenShop(2))
        {
            shopbuildHandler(shop2, true);
        }
        else if (Profile.Instance.userShopInfo.specialFindTime_2 > 0)
        {
            shopbuildHandler(shop2, TimeUtil.GetNowInt() < Profile.Instance.userShopInfo.specialFindTime_2 + 3600);
        }
        if (vipInfo != null && Profile.Instance.checkOpenShop(3))
        {
            shopbuildHandler(shop3, true);
        }
        else if (Profile.Instance.userShopInfo.specialFindTime_3 > 0)
        {
            shopbuildHandler(shop3, TimeUtil.GetNowInt() < Profile.Instance.userShopInfo.specialFindTime_3 + 3600);
        }
    }

    /// <summary>
    /// Calls SetActive only when the state actually changes, because this runs on every refresh.
    /// </summary>
    private void shopbuildHandler(BuildButton target, bool show)
    {
        if (target.gameObject.activeSelf != show)
        {
            target.gameObject.SetActive(show);
        }
    }

    /// <summary>
    /// Plays the Spine "event" animation once on track 0, then queues "loop" to repeat after it.
    /// </summary>
    private void showBuildEffect(BuildButton go)
    {
        go.target.GetComponent<SkeletonAnimation>().state.SetAnimation(0, "event", false);
        go.target.GetComponent<SkeletonAnimation>().state.AddAnimation(0, "loop", true, 0);
    }

    /// <summary>
    /// Opens the scene UI when summoner data exists; otherwise it opens level selection.
    /// </summary>
    private void OpenKael()
    {
        if (hasKaelData)
        {
            UIManager.OpenWith<KaelSceneUI, SummonerriftAwardInfoData>(Profile.Instance.userSummoner.GetStaticData());
        }
        else
        {
            UIManager.Open<KaelLevelChoosePop>();
        }
    }

    /// <summary>
    /// Fetches status from the server first. If the feature has never been marked opened, it
    /// reports it as opened before showing the UI.
    /// </summary>
    private IEnumerator GetKaelInfo()
    {
        yield return StartCoroutine(new RpcSummonerriftgetstatus().execute());
        hasKaelData = Profile.Instance.userSummoner.id > 0;
        if (Profile.Instance.userExtend.sRiftOpened == 0)
        {
            StartCoroutine(SetKaelOpened());
        }
        else
        {
            OpenKael();
        }
    }

    private IEnumerator SetKaelOpened()
    {
        yield return StartCoroutine(new RpcSummonerriftopened().execute());
        OpenKael();
    }

    /// <summary>
    /// After the RPC coroutine finishes, it polls every fixed update until campaign info arrives,
    /// then opens the panel.
    /// </summary>
    private IEnumerator CheckGoCampaign()
    {
        RpcCampaigninfo rpc = new RpcCampaigninfo();
        yield return StartCoroutine(rpc.execute());
        while (rpc.getInfoData == null)
        {
            yield return new WaitForFixedUpdate();
        }
        UIManager.Open<CampaignPanel>();
    }

    /// <summary>
    /// Any click cancels the idle hint and clears a pending "new" badge and its PlayerPrefs key for
    /// the clicked building.
    /// </summary>
    public void ButtonClickHandler(GameObject go)
    {
        stopShou();
        var btn = go.GetComponent<BuildButton>();
        if (btn != null)
        {
            if (PlayerPrefs.HasKey("buildingOPen_" + btn.openID.ToString()))
            {
                GameObject n = btn.target.FindChild("new").gameObject;
                if (n != null)
                {
                    n.SetActive(false);
                    PlayerPrefs.DeleteKey("buildingOPen_" + btn.openID.ToString());
                    PlayerPrefs.Save();
                }
            }
        }

        if (go.gameObject == campaign.gameObject)
        {
            if (Profile.Instance.userCampaign.campaign != null)
            {
                UIManager.Open<CampaignPanel>();//区域选择
            }
            else
            {
                StartCoroutine(CheckGoCampaign());//区域选择
            }
        }
        else if (go.gameObject == shop.gameObject)
        {
            showBuildEffect(shop);
            UIManager.Open<ShopUI>().setShopType(1);
        }
        else if (go.gameObject == tavern.gameObject)
        {

            if (MainGame.instance.LanguageType == 2)
            {
                UIManager.Open<TavernUI2>();
            }
            else
            {
                UIManager.Open<TavernUI>();
            }
        }
        else if (go.gameObject == challenge.gameObject)
        {
            // A building whose level requirement is not met returns here without any UI or click
            // sound. The sound plays only at the end of the method.
            if (checkLockFunc(Global.FUNCTYPE_TRAINING))
            {
                return;
            }
            showBuildEffect(challenge);
            UIManager.Open<TrainingUI>();//合金熔炉
        }
        else if (go.gameObject == arena.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_ARENA))
            {
                return;
            }
            showBuildEffect(arena);
            UIManager.Open<ArenaPanel>();//竞技场
        }
        else if (go.gameObject == klotski.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_JOURNEY))
            {
                return;
            }
            UIManager.Open<JourneyPanel>();//荣耀试炼 
        }
        else if (go.gameObject == smithy.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_ENCHANT))
            {
                return;
            }
            UIManager.Open<EnchantUI>();//附魔
        }
        else if (go == treasure.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_CAVE))
            {
                return;
            }
            UIManager.Open<CaveUI>();//神秘商店
        }
        else if (go == shop2.gameObject)
        {
            UIManager.Open<ShopUI>().setShopType(2);//特殊商店1
        }
        else if (go == shop3.gameObject)
        {
            UIManager.Open<ShopUI>().setShopType(3);//特殊商店2
        }
        else if (go == talentBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_TALENT))
            {
                return;
            }
            UIManager.Open<TalentPopup>();//天赋
        }
        else if (go == kael.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_KEAL))
            {
                return;
            }
            // hasKaelData is reset first. It is set to true directly when summoner data is cached,
            // and is otherwise decided by GetKaelInfo after the server reply.
            hasKaelData = false;
            if (Profile.Instance.userSummoner.id <= 0)
            {
                StartCoroutine(GetKaelInfo());
            }
            else
            {
                hasKaelData = true;
                OpenKael();
            }
        }
        else if (go == unionBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_UNION))
            {
                return;
            }
            MainGame.instance.StartCoroutine(Profile.Instance.userUnion.gotoUnion());//公会
        }
        else if (go == mailBuild.gameObject)
        {
            showBuildEffect(mailBuild);
            UIManager.Open<MailListPopup>();
        }
        else if (go == leaderboardBuild.gameObject)
        {
            UIManager.Open<LeaderboardUI>();
        }
        else if (go == fuwenBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_RUNE))
            {
                return;
            }
            UIManager.Open<RuneUI>();
        }
        else if (go == swornBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_SWORN))
            {
                return;
            }
            UIManager.Open<SwornUI>();
        }
        else if (go == mineBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_MINE))
            {
                return;
            }
            StartCoroutine(openMine());
        }
        else if (go == exclusiveBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_EXCLUSIVE))
            {
                return;
            }
            UIManager.Open<ExclusivePanel>();
        }
        else if (go == honorBuild.gameObject)
        {
            if (checkLockFunc(Global.FUNCTYPE_HONOR))
            {
                return;
            }
            StartCoroutine(openHonorArena());
        }
        else
        {
            // Any click not matched above falls through to a test popup that shows the object
            // name.
            UIManager.Open<PopUpUI>().SetPopUI("测试弹框: " + go.name);
        }
        DelayPlaySound.playSoundNow((int)SoundConfig.BtnClickSound);
    }

    /// <summary>
    /// The mine opens only from 08:00 up to 21:59 by TimeUtil.GetNow's clock. It locks the UI while
    /// its info is fetched; outside those hours it shows a localized tip instead.
    /// </summary>
    private IEnumerator openMine()
    {
        int hourInt = TimeUtil.GetNow().Hour;
        if (hourInt >= 8 && hourInt < 22)
        {
            UIManager.Lock(null);
            yield return StartCoroutine(new RpcMinegetinfo().execute());
            UIManager.Open<MinePanel>();
        }
        else
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("mineOpen"));
        }

    }

    /// <summary>
    /// Loads arena info from the server before opening the popup, so the popup sees fresh data.
    /// </summary>
    private IEnumerator openHonorArena()
    {
        yield return StartCoroutine(new RpcHonorarenainfo().execute());
        UIManager.Open<HonorArenaPopup>();
    }

    /// <summary>
    /// Returns true when the feature is locked, meaning the player's level is below the required
    /// level. For example, a required level of 10 and a player at level 9 give true.
    /// </summary>
    public static bool checkLockFunc(int type)
    {
        int needLevel = Profile.Instance.getFuncOpenLevel(type);
        if (Profile.Instance.user.level < needLevel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes the roll-done listener so the event center no longer calls RollDone on a destroyed
    /// component. It also drops the registry and the button references.
    /// </summary>
    void OnDestroy()
    {
        UIEventCenter.RemoveEventListener("main_drag_roll_done", this.RollDone);
        buildingOPen.Clear();
        campaign = null;
        treasure = null;
        shop = null;
        shop2 = null;
        shop3 = null;
        smithy = null;
        arena = null;
        tavern = null;
        klotski = null;
        challenge = null;
        talentBuild = null;
        unionBuild = null;
        mailBuild = null;
        kael = null;
        leaderboardBuild = null;
        fuwenBuild = null;
        shou = null;
        quan = null;
    }
}
