/*
 * Controls the main city screen, built on BaseMainUI. Initialite localizes the award buttons,
 * starts a periodic activity-flag update, attaches the right and top bars, rewires press handling
 * and then calls refresh. refresh redraws player info and badges and ends by laying out whichever
 * award buttons are still active. City-load events drive two paths: cityLoad chooses between a
 * once-per-day inform popup and the sign-in check, and isCityLoadComplete releases PlayGuide,
 * which waits for it before starting a tutorial step. ButtonClickHandler routes clicks to panels,
 * and the static instance lets other code reach this screen until Terminate clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class MainUI : BaseMainUI
{
    /// <summary>
    /// Set in Initialite and cleared in Terminate; GetUIPosition returns Vector3.zero while it is
    /// null.
    /// </summary>
    public static MainUI instance;

    /// <summary>
    /// Background id last applied by RefreshBackground; Start applies this value, so setting it
    /// beforehand chooses the first background shown.
    /// </summary>
    public int preBgId = 1;
    private GameObject mBackground = null;
    private GameObject mBackground2 = null;
    public UIEventListener heromaskListener;
    /// <summary>
    /// Last object clicked in ButtonClickHandler; clicking the same object again skips
    /// UIManager.CloseToMain.
    /// </summary>
    public GameObject prego;
    public RightBar rightBar;
    public TopBar topBar;

    public EnergyToolTip mainToolTip;

    /// <summary>
    /// Mirrors the visibility of the isNew achievement badge as computed by refreshAchieve.
    /// </summary>
    public bool achieveHotFlag = false;
    /// <summary>
    /// Set by the city load complete event; PlayGuide polls it each frame before starting a guide.
    /// </summary>
    public bool isCityLoaded = false;
    public UISprite btnSevenDayFlag;
    public UISprite firstRechargeFlag;
    /// <summary>
    /// Award buttons in display order; awardBNSort places only the active ones, in this order.
    /// </summary>
    public List<GameObject> awardBNArray;

    public MainUI()
    {
    }

    protected override void Initialite()
    {
        base.Initialite();

        instance = this;


        btnSign.text = Localization.Get("mainSign");
        btnCharge.text = Localization.Get("mainCharge");
        hotActivity.text = Localization.Get("mainHotActivity");
        btnFirstRecharge.text = Localization.Get("hotActivityTitle21");
        btnNewRecharge.text = Localization.Get("hotActivityTitle18");
        btnSevenDay.text = Localization.Get("mainsevendaybn");
        btnWorldBoss.text = Localization.Get("worldBossTitle6");
        
		btnSevenDayFlag = ObjectUtil.Find<UISprite>("BtnSevendayFlag", btnSevenDay.transform);
        firstRechargeFlag = ObjectUtil.Find<UISprite>("firstRechargeFlag", btnFirstRecharge.transform);

        // The order of this list fixes the layout order in awardBNSort: top to bottom, then on
        // into the next column.
        awardBNArray = new List<GameObject>() { btnSign.gameObject, btnCharge.gameObject, hotActivity.gameObject, btnFirstRecharge.gameObject, btnNewRecharge.gameObject, btnSevenDay.gameObject, btnWorldBoss.gameObject};

		// Activity flags are set once right away and then again on a repeating interval of 5 *
		// 1000 through TaskManager.
		ActivityDataHandler.Instance.SetActivityFlag ();
		TaskManager.Interval (ActivityDataHandler.Instance.SetActivityFlag,5 * 1000);



        // Begin reuses a bar that is already assigned, or instantiates a new one and parents it
        // here. Both calls run before the listener scan below, so buttons on bars created here
        // also get OnPressHandler.
        rightBar = RightBar.Begin(transform, this.rightBar);
        topBar = TopBar.Begin(transform, this.topBar, true);

        // TaiWan and English hide vipLevel and show the VIP as text in vipValue; Korea hides both;
        // other languages keep the prefab's setting.
        if (MainGame.instance.LanguageType == (int)Localization.Language.TaiWan || MainGame.instance.LanguageType == (int)Localization.Language.English)
        {
            vipLevel.gameObject.SetActive(false);
            vipValue.gameObject.SetActive(true);
        }
        else if (MainGame.instance.LanguageType == (int)Localization.Language.Korea)
        {
            vipLevel.gameObject.SetActive(false);
            vipValue.gameObject.SetActive(false);
        }

        // Replaces onPress on every UIEventListener under this screen, so any earlier onPress on
        // those listeners is overwritten.
        UIEventListener[] uiels = GetComponentsInChildren<UIEventListener>();
        foreach (UIEventListener uiel in uiels)
        {
            uiel.onPress = OnPressHandler;
        }


            // cityLoad runs each time the city finishes loading; Terminate removes this listener.
            UIEventCenter.AddEventListener("main_city_load_complete", cityLoad);


        // Hidden before refresh so that awardBNSort, which runs at its end, leaves no gap for the
        // world boss button.
        if ((!Global.worldBossFlag) || (Profile.Instance.worldBossOpenFlag == 0))
        {
            btnWorldBoss.gameObject.SetActive(false);
        }

        this.refresh();
    }

    /// <summary>
    /// The key is the local date as yyyyMMdd, stored under informPopOpene, so the inform popup
    /// shows at most once per date. For example, a second load on the same day goes straight to
    /// refreshSign. On the load that opens the popup, refreshSign is not called.
    /// </summary>
    public void cityLoad(GameObject go)
    {
        string datekey = TimeUtil.GetNow().ToString("yyyyMMdd");

        if (PlayerPrefs.GetString("informPopOpene") == datekey)
        {
            this.refreshSign();
        }
        else
        {
            // The popup needs inform data, player level 10 or above and no guide in progress;
            // otherwise the sign-in check runs instead.
            if (Profile.Instance.informPopupData != null && Profile.Instance.user.level >= 10 && !Profile.Instance.userExtend.isInGuide())
            {
                UIManager.Open<InformPopupUI>();
                PlayerPrefs.SetString("informPopOpene", datekey);
                PlayerPrefs.Save();
            }
            else
            {
                this.refreshSign();
            }
        }
    }

    /// <summary>
    /// Shared press handler for all child listeners. The energy bar background shows its tooltip
    /// while held and hides it on release, and every press on any child broadcasts events that
    /// disable building and main-map dragging.
    /// </summary>
    private void OnPressHandler(GameObject v, bool isPressed)
    {
        if (v == topBar.energyBar.energyBarbg.gameObject)
        {
            topBar.energyBar.showTooltip(isPressed);
        }

        if (isPressed)
        {
            UIEventCenter.DispatchEvent("build_drag_disable", null);
            UIEventCenter.DispatchEvent("main_drag_disable", null);
        }
    }

    /// <summary>
    /// Applies the stored background, wires the hero mask click to ButtonClickHandler, and starts
    /// PlayGuide, which waits for isCityLoadComplete.
    /// </summary>
    void Start()
    {
        RefreshBackground(preBgId);

        heromaskListener = UIEventListener.Get(heromask.gameObject);
        heromaskListener.onClick = ButtonClickHandler;
        UIEventCenter.AddEventListener("main_city_load_complete", isCityLoadComplete);
        StartCoroutine(PlayGuide());
    }

    public void isCityLoadComplete(GameObject go = null)
    {
        isCityLoaded = true;
    }

    /// <summary>
    /// awardBNSort must stay last, because refreshSevenDay can show or hide the seven-day button
    /// and the layout only counts active buttons.
    /// </summary>
    public void refresh()
    {
        refreshInfo();

        refreshEnergy();

        refreshProperty();

        refreshFlag();

        refreshAchieve();

        refreshActivity();

        refreshSevenDay();

        awardBNSort();
    }

    public void refreshFlag(bool taskFlag = false, bool activityFlag = false)
    {
        rightBar.refreshFlag(taskFlag, activityFlag);
    }

    /// <summary>
    /// Sums the count of each finished achievement and compares it to the count of the next reward
    /// tier, keyed achievementReward + 1 and capped at the number of tiers, so entries must exist
    /// for keys 1 up to that count. Example: 12 finished, achievementReward 2 and tier 3 needs 10,
    /// so 12 - 10 &gt;= 0 and the badge shows. Once the last tier is reached, its count keeps being
    /// used.
    /// </summary>
    public void refreshAchieve()
    {
        int over = 0;
        foreach (UserAchievementData data in Profile.Instance.userAchievement)
        {
            if (data.isFinish == 1)
            {
                over += data.GetAchieveInfo().count;
            }
        }

        Profile.Instance.updateAchieveNum(0, 0);

        UserExtendData ud = Profile.Instance.userExtend;
        int reward = 0;
        Dictionary<object, AchievementRewardInfoData> dics = StaticData.Instance.achievementRewardDictionary;
        reward = dics[Math.Min(ud.achievementReward + 1, dics.Count)].count;

        isNew.gameObject.SetActive(over - reward < 0 ? false : true);

        achieveHotFlag = (over - reward < 0 ? false : true);
    }

    public void refreshInfo()
    {
        UserData user = Profile.Instance.user;
        userIcon.spriteName = user.imgIcon;
        nameTxt.text = user.name;
        lvTxt.text = "Lv." + user.level;

        if (user.level >= CorpLevelInfoData.GetMaxLevel())
        {
            expbar.fillAmount = 1;
        }
        else
        {
            // At the max level the bar is full; otherwise the fill is exp over the current level's
            // exp value, e.g. 150 / 600 = 0.25. Math.Max only blocks negative values.
            expbar.fillAmount = Math.Max(0, (float)user.exp / CorpLevelInfoData.GetLevelInfo(user.level).exp);
        }

        vipValue.text = "VIP" + user.vipLevel .ToString();
    }

    public void refreshSevenDay()
    {
        // Visible while a flag is pending or while total login days do not exceed the number of
        // seven-day entries; with 7 entries and no pending flag, day 8 hides it. The flag sprite
        // shows only while the button is visible.
        btnSevenDay.gameObject.SetActive(SevenDaysInfoData.hasFlag() || (Profile.Instance.userExtend.totalLoginDays <= StaticData.Instance.SevenDayDicionary.Values.Count));

        if (btnSevenDay.gameObject.activeSelf)
        {
            btnSevenDayFlag.gameObject.SetActive(SevenDaysInfoData.hasFlag());
        }
        else
        {
            btnSevenDayFlag.gameObject.SetActive(false);
        }
    }



    public void refreshEnergy()
    {
        topBar.energyBar.refreshEnergy();
    }

    public void refreshProperty(bool tween = false)
    {
        topBar.refreshProperty(tween);
    }
    public void refreshShopBar(int type = 0)
    {
        topBar.refreshShopBar(type);
    }

    public void refreshActivity(bool flag = false)
    {
        hasNew.gameObject.SetActive(flag);
    }

    /// <summary>
    /// currentAwardNum() - 1 is capped at the last index: with 7 entries and currentAwardNum 9,
    /// index 8 becomes 6. When that entry can be signed, the badge shows and SigninPanel opens
    /// automatically unless Global.firstLoginSign is set or a guide is running.
    /// </summary>
    public void refreshSign()
    {
        if (Profile.Instance.userCheckin != null)
        {
            int num = Profile.Instance.userCheckin.GetSignDatas().Count;
            int curnum = Profile.Instance.userCheckin.currentAwardNum() - 1;
            List<SignInInfoData> lists = Profile.Instance.userCheckin.GetSignDatas();
            if (lists[Math.Min(curnum, num - 1)] != null && Profile.Instance.userCheckin.GetSignAble(lists[Math.Min(curnum, num - 1)], true))
            {
                canbeSign.gameObject.SetActive(true);
                if (!Global.firstLoginSign && !Profile.Instance.userExtend.isInGuide())
                {
                    UIManager.Open<SigninPanel>();
                }
            }
            else
            {
                canbeSign.gameObject.SetActive(false);
            }
        }
    }

    private void cleanBG()
    {
        if (mBackground != null)
        {
            Destroy(mBackground);
            mBackground = null;
        }

        if (mBackground2 != null)
        {
            Destroy(mBackground2);
            mBackground2 = null;
        }
    }

    /// <summary>
    /// Skips work only when the same id is requested and the first background exists. Each
    /// background is loaded once and then reused. Type 1 shows mBackground and hides mBackground2
    /// unless Global.hasLuaUI is set. Type 2 shows mBackground2 only while no CampaignPanel is
    /// open, and hides mBackground. Other ids change nothing but preBgId.
    /// </summary>
    public void RefreshBackground(int type)
    {
        if (preBgId == type && mBackground != null)
        {
            return;
        }

        if (type == 1)
        {
            if (mBackground == null)
            {
                mBackground = Instantiate(Assets.Load("terrain/mainbg/mainbg", typeof(UnityEngine.Object), "terrainmainbg")) as GameObject;
            }

            mBackground.gameObject.SetActive(true);

            if (mBackground2 != null && (!Global.hasLuaUI))
            {
                mBackground2.gameObject.SetActive(false);
            }
        }
        else if (type == 2)
        {
            if (mBackground2 == null)
            {
                mBackground2 = Instantiate(Assets.Load("terrain/mainbg/mainbg2", typeof(UnityEngine.Object), "terrainmainbg2")) as GameObject;
            }

            // The orthographic size follows the screen's aspect, e.g. 1080 high by 1920 wide gives
            // 1080 * 5 / 1920 = 2.8125.
            modelCamera.orthographicSize = UnityEngine.Screen.height * 5f / Screen.width;

            List<UIBase> uils = UIManager.UIBaseList.FindAll(item => item is CampaignPanel);

            mBackground2.gameObject.SetActive(uils.Count <= 0);

            if (mBackground != null)
            {
                mBackground.gameObject.SetActive(false);
            }
        }

        preBgId = type;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        // Return removes GuideTalk.instance from the UI list before closing the previous UI, then
        // reopens CampaignPanel when campaignFlag is set.
        if (go == btnReturn.gameObject)
        {
            UIManager.UIBaseList.Remove(GuideTalk.instance);
            UIManager.Close(UIManager.getPreUI());
            if (CampaignPanel.campaignFlag)
            {
                UIManager.Open<CampaignPanel>();
            }
        }
        else
        {
            // Every other button first closes back to the main screen, unless it is the same
            // object as the last click.
            if (go != prego)
            {
                UIManager.CloseToMain();
            }

            if (go == heromask.gameObject)
            {
                UIManager.Open<CorpsInfoPopup>();
            }
            else if (go == btnChat.gameObject)
            {
                UIManager.Open<ChatUI>();
            }
            else if (go == btnSign.gameObject)
            {
                UIManager.Open<SigninPanel>();
            }
            else if (go == btnCharge.gameObject)
            {
                UIManager.Open<VIPPanel>();
            }
            else if (go == btnFirstRecharge.gameObject)
            {
                UIManager.Open<FirstRechargeUI>();
            }
            else if (go == btnSevenDay.gameObject)
            {
                UIManager.Open<SevenDayAwardUI>();
            }
            else if (go == btnWorldBoss.gameObject)
            {
                // Below level 25 a tip shows, and the return skips updating prego. A start time of
                // 0 only sends the status request here. The panel opens through OpenWorldBoss when
                // the current time is strictly between start and end; otherwise a tip shows.
                if (Profile.Instance.user.level < 25)
                {
                    UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("trainingDifficultyTip1"), 25));
                    return;
                }
                else
                {
                    if (Profile.Instance.worldBossStartTime == 0)
                    {
                        StartCoroutine(ReqWorldBossStatus());
                    }
                    else if (Profile.Instance.worldBossStartTime < TimeUtil.GetNowInt() && Profile.Instance.worldBossEndTime > TimeUtil.GetNowInt())
                    {
                        OpenWorldBoss();
                    }
                    else
                    {
                        UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("worldBossTips1"));
                    }
                }

            }
            else if (go == btnNewRecharge.gameObject)
            {
                UIManager.Open<NewRechargeUI>();
            }
            else if (go == hotActivity.gameObject)
            {
                UIManager.Open<HotActivityUI>();
            }
            else
            {
                // Any click not matched above opens a generic popup with a fixed prefix followed
                // by the object's name.
                UIManager.Open<PopUpUI>().SetPopUI("测试弹框: " + go.name);
            }
        }
        prego = go;
    }
    IEnumerator ReqWorldBossStatus()
    {
        yield return StartCoroutine(new RpcWorldbossgetstatus().execute());
    }

    public void OpenWorldBoss()
    {
        UIManager.Open<WorldBossUI>();
    }


    /// <summary>
    /// Maps a world point seen by modelCamera to screen space, then into the root UI camera's world
    /// space with z forced to 0. Returns Vector3.zero while either camera or the instance is
    /// missing.
    /// </summary>
    public static Vector3 GetUIPosition(Vector3 pos)
    {
        if (UIManager.RootCamera == null)
        {
            return Vector3.zero;
        }

        if (instance == null || instance.modelCamera == null)
        {
            return Vector3.zero;
        }

        Vector3 n_screenPos = instance.modelCamera.camera.WorldToScreenPoint(pos);

        Vector3 n_UIPos = UIManager.RootCamera.camera.ScreenToWorldPoint(n_screenPos);
        n_UIPos.z = 0;

        return n_UIPos;
    }

    /// <summary>
    /// Stores the achievement in userAchieveData before starting the coroutine, which opens
    /// AchieveNewPopupUI with it and closes that popup after 5 seconds.
    /// </summary>
    public void callStartCoroutine(UserAchievementData data)
    {
        userAchieveData = data;
        StartCoroutine(flyAchieveNewPopup(5));
    }
    public IEnumerator flyAchieveNewPopup(float t)
    {
        UIManager.OpenWith<AchieveNewPopupUI, UserAchievementData>(userAchieveData);
        yield return new WaitForSeconds(t);
        UIManager.Close<AchieveNewPopupUI>();
    }
    UserAchievementData userAchieveData = new UserAchievementData();
    public bool imgactive = true;
    private Vector3 startPos = Vector3.one;
    /// <summary>
    /// v true hides panelSpt and shows btnReturn. changed is true only when this call flips
    /// imgactive, so the slide-in tween plays once per switch. v false hides the return button and
    /// restarts PlayGuide.
    /// </summary>
    public void ToggleNavigate(bool v)
    {
        bool changed = (imgactive == v);
        imgactive = !v;
        panelSpt.gameObject.SetActive(imgactive);

        if (imgactive == false)
        {
            btnReturn.gameObject.SetActive(true);
            if (changed)
            {
                // Vector3.one marks a start position not yet captured, so the return button's
                // layout position is recorded only the first time.
                if (startPos == Vector3.one)
                {
                    startPos = btnReturn.transform.localPosition;
                }
                StartCoroutine(btnReturnTween());
            }
        }
        else
        {
            btnReturn.gameObject.SetActive(false);
            StartCoroutine(PlayGuide());
        }

    }
    public IEnumerator btnReturnTween()
    {
        // Input stays locked for 0.4 s, covering the 0.1 s delay plus the 0.3 s slide from x =
        // -100 to x = 50 at the captured y and z.
        UIManager.Lock();
        btnReturn.gameObject.transform.localPosition = new Vector3(-100, startPos.y, startPos.z);
        iTween.MoveTo(btnReturn.gameObject, iTween.Hash("position", new Vector3(50, startPos.y, startPos.z), "islocal", true, "time", 0.3f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.4f);
        UIManager.Unlock();
    }
    void Update()
    {
    }

    /// <summary>
    /// Locks the UI, waits for the mine info request, then opens MinePanel.
    /// </summary>
    private IEnumerator openMine()
    {
        UIManager.Lock();
        yield return StartCoroutine(new RpcMinegetinfo().execute());
        UIManager.Open<MinePanel>();
    }

    private IEnumerator openHonorArena()
    {
        yield return StartCoroutine(new RpcHonorarenainfo().execute());
        UIManager.Open<HonorArenaPopup>();
    }

    /// <summary>
    /// Removes the cityLoad listener first, then destroys the bar components, the tooltip and both
    /// backgrounds, and clears the static instance.
    /// </summary>
    protected override void Terminate()
    {
        UIEventCenter.RemoveEventListener("main_city_load_complete", cityLoad);

        base.Terminate();

        if (rightBar != null)
        {
            Destroy(rightBar);
            rightBar = null;
        }

        if (topBar != null)
        {
            Destroy(topBar);
            topBar = null;
        }


        if (mainToolTip && mainToolTip != null)
        {
            Destroy(mainToolTip);
            mainToolTip = null;
        }

        cleanBG();

        instance = null;
    }
    /// <summary>
    /// Does nothing outside the guide. Otherwise it waits frame by frame for isCityLoaded, then
    /// maps the saved newstep to a guide id; steps not listed start nothing. Step 1103 also opens
    /// the tavern panel: TavernUI2 for Korea, TavernUI otherwise.
    /// </summary>
    IEnumerator PlayGuide()
    {
        if (!Profile.Instance.userExtend.isInGuide())
        {
            yield break;
        }

        while (isCityLoaded != true)
        {
            yield return null;
        }

        print("map_load_over");
        int step = Profile.Instance.userExtend.newstep;
        print("step  " + step);

        if (step == 904 || step == 1000)
        {
            GuideManager.StartGuide(1001);
        }

        else if (step == 1002)
        {
            GuideManager.StartGuide(1101);
        }

        else if (step == 1103)
        {
            if (MainGame.instance.LanguageType != (int)Localization.Language.Korea)
            {
                UIManager.Open<TavernUI>();
            }
            else
            {
                UIManager.Open<TavernUI2>();
            }

            GuideManager.StartGuide(1106);
        }
        else if (step == 1107)
        {
            GuideManager.StartGuide(1201);
        }

        else if (step == 1216 || step == 2000)
        {
            GuideManager.StartGuide(2001);
        }

        else if (step == 2007)
        {
            GuideManager.StartGuide(2010);
        }

        else if (step == 2013)
        {
            
            GuideManager.StartGuide(2016);
        }

        else if (step == 2020)
        {
            GuideManager.StartGuide(2023);
        }
    }
    /// <summary>
    /// Places active award buttons in a grid starting at (60, -144), moving 85 down per button and
    /// starting a new column 87 to the right once y passes -484. That gives five per column, at y =
    /// -144, -229, -314, -399 and -484. With seven active buttons, the sixth and seventh go to x =
    /// 147 at y = -144 and -229.
    /// </summary>
    public void awardBNSort()
    {
        List<GameObject> lists = new List<GameObject>();
        
        int index = 0;
        for (index = 0; index < awardBNArray.Count;index++)
        {
            GameObject awardButton = awardBNArray[index];
            
            if (awardButton.gameObject.activeSelf)
            {
                lists.Add(awardButton);
            }
        }
        
        int rowX = 60;
        int rowY = -144;
        
        for (index = 0; index < lists.Count;index++)
        {
            GameObject go = lists[index];
            go.transform.localPosition = new Vector3(rowX, rowY, 0);
            rowY -= 85;
            if (rowY < -484)
            {
                rowX += 87;
                rowY = -144;
            }
        }
    }
}
