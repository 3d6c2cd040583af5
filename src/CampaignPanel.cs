/*
 * Shows the campaign as a paged chapter map with a normal tab and an elite tab. Initialite wires
 * the tabs, list, top bar and right bar, then fills the list at once from cached Profile campaign
 * data, or after the RpcCampaigninfo coroutine finishes. refresh works out the tab and the
 * furthest reachable challenge (maxShowId), loads chapters 0 to that challenge's chapterId-1 into
 * the list, and jumps to the page of showId. Page changes from dragging or from the arrow buttons
 * go through refreshPageInfo and TurnToPage. The chapter renders read the static Instance, showId,
 * tab, curListIndex and maxShowId.
 */
using UnityEngine;
using System.Collections;


public class CampaignPanel : BaseCampaignPanel, IPushPanel
{
    /// <summary>
    /// Set true in Initialite and cleared in this class only by the return button; Terminate leaves
    /// it unchanged.
    /// </summary>
    public static bool campaignFlag = false;
    public static CampaignPanel Instance;
    /// <summary>
    /// Id of the challenge to focus. -1 means "use the furthest reachable challenge", which refresh
    /// resolves. Being static, it keeps its value across panel instances and is reset only when the
    /// tab changes.
    /// </summary>
    public static int showId = -1;
    public int tab;
    /// <summary>
    /// Zero-based page index, equal to a challenge's chapterId - 1.
    /// </summary>
    public int curListIndex = 0; //当前翻页位置
    public int maxListIndex = 5; //最大翻页位置
    Vector3 orgleftx;
    Vector3 orgrightx;
    /// <summary>
    /// True while the type-select dropdown is open; Update closes it once the selection moves
    /// elsewhere.
    /// </summary>
    bool showPanel = false;
    UIPlayTween playtween;
    UISprite flagarrow;
    UISprite flagSpt;
    public RightBar rightBar;
    public TopBar topBar;
    static public float initHeight = 544f;
    static public float initWidth = 960f;
    bool rightbarShow = false;
    /// <summary>
    /// Chapter id at which CampaignRender last unloaded unused assets.
    /// </summary>
    public int preunloadId = -1;
    /// <summary>
    /// True from an arrow click until TurnToPage ends, so that drag page callbacks are ignored in
    /// that time.
    /// </summary>
    bool arrowClick = false;
    /// <summary>
    /// Latches: once true, refresh stops checking the elite unlock again.
    /// </summary>
    bool eliteOpen = false;
    /// <summary>
    /// Furthest reachable challenge id for the current tab; render items compare their ids against
    /// it to lock or gray themselves.
    /// </summary>
    public int maxShowId = 0;
    protected override void Initialite()
    {
        base.Initialite(UIBase.HomeButtonType.NONE, null);

        Instance = this;

        campaignFlag = true;

        flagarrow = ObjectUtil.Find<UISprite>("arrow", rightBN.transform);
        flagSpt = ObjectUtil.Find<UISprite>("flagSpt", rightBN.transform);

        normal.SetText(Localization.Get("campaignTab0"));
        elite.SetText(Localization.Get("campaignTab1"));

        selectbntip1.text = Localization.Get("campaignselecttip1");

        orgleftx = left.transform.localPosition;
        orgrightx = right.transform.localPosition;

        rightBar = RightBar.Begin(noneMask.transform, rightBar);

        topBar = TopBar.Begin(noneMask.transform,topBar);
        topBar.transform.localScale = Vector3.one * 0.8f;  //TopBar点击 白色底图出现引起图加大
        Function.SetLocalPostionY(topBar.transform, 22f);

        // Applies the starting collapsed state, since rightbarShow begins false.
        setRightBar();

        options.onContentClick = TabClickHandler;
        list.onPageIndexChanged = onPageIndexChanged;

        list.CellRenderName = "CampaignRender";
        playtween = selectTypeBN.GetComponent<UIPlayTween>();

        list.needConstrainToNextCell = true;

        Vector3 opos = btnReturn.transform.localPosition;
        // Slides the return button in from 100 units to the left of its layout position.
        iTween.MoveFrom(btnReturn.gameObject, iTween.Hash("position", new Vector3(opos.x - 100, opos.y, opos.z), "islocal", true, "time", 0.3f, "delay", 0.1f, "easeType", iTween.EaseType.easeOutBack));

        refreshbg();

        // Uses cached campaign data if it is present; otherwise fetches it over RPC and refreshes
        // when that completes.
        if (Profile.Instance.userCampaign.campaign != null)
            refresh();
        else StartCoroutine(getInfo());

        if (Profile.Instance.userExtend.campaign1 >= 1121)//新手引导（可以继续玩新手引导）
        {
            StartCoroutine(PlayNewbie());
        }
    }

    /// <summary>
    /// Shows or hides the right bar, points the arrow at 90 or -90 degrees, and moves the right
    /// page arrow 98 units left of its original spot while the bar is open.
    /// </summary>
    void setRightBar()
    {
        rightBar.gameObject.SetActive(rightbarShow);
        flagarrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rightbarShow ? 90 : -90));
        setTween(right.gameObject, rightbarShow ? orgrightx + Vector3.left * 98 : orgrightx);
    }

    public void refreshFlag(bool taskFlag= false, bool activityFlag=false)
    {
        rightBar.refreshFlag(taskFlag,activityFlag);
        flagSpt.gameObject.SetActive(rightBar.showFlag);
    }

    /// <summary>
    /// Scales the list to 85% of screen height relative to the 960x544 design. Example: a 1136x640
    /// screen gives max = 544 and rate = 1, so w = max(1136, 960) = 1136, the clip region is
    /// 1136x640, and cells are 1136x544. Backgrounds are stretched by 1136/960 on x.
    /// </summary>
    void refreshbg()
    {
        float max = UIManager.mainheight - (0.15f * UIManager.mainheight);
        float rate = max / initHeight;
        float w = Mathf.Max(UIManager.mainwidth, (int)(initWidth * rate));
        list.panel.baseClipRegion = new Vector4(0, 0, w, (int)(UIManager.mainheight * rate));
        list.Grid.cellHeight = (int)max;
        list.Grid.cellWidth = (int)w;

        Transform t = bg1.transform;
        Vector3 v = new Vector3(UIManager.mainwidth / initWidth, 1, 0);
        bg2.transform.localScale = v;
        t.localScale = v;

        backbg.width = UIManager.mainwidth + 20;
        backbg.height = UIManager.mainheight;
    }

    /// <summary>
    /// Runs every frame: a click on anything other than the two tab buttons or the toggle button
    /// closes an open dropdown.
    /// </summary>
    void Update()
    {
        if (showPanel && UICamera.selectedObject != normal.gameObject && UICamera.selectedObject != elite.gameObject && UICamera.selectedObject != selectTypeBN.gameObject)
        {
            closeShowPanel();
        }
    }

    /// <summary>
    /// Plays the dropdown tween in reverse and resets the arrow rotation.
    /// </summary>
    void closeShowPanel()
    {
        showPanel = false;
        playtween.Play(false);
        showPanelHandler();
    }

    /// <summary>
    /// A locked elite tab shows a tip and reverts the selection to normal without closing the
    /// dropdown. A real tab change resets showId, so refresh jumps to the new tab's furthest
    /// challenge.
    /// </summary>
    public void TabClickHandler(UIGroup content, GameObject gameObj)
    {
        base.ButtonClickHandler(gameObj);
        if (options.selectIndex == 1 && !eliteOpen)
        {
            UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("campaignEliteLimit"), 1, 1));
            options.selectIndex = 0;
            return;
        }

        if (tab != options.selectIndex)
        {
            showId = -1;
            tab = options.selectIndex;
            refresh();
        }
        closeShowPanel();
    }

    IEnumerator getInfo()
    {
        yield return StartCoroutine(new RpcCampaigninfo().execute());
        refresh();
    }

    void setEliteState(bool show)
    {
        elite1.gameObject.SetActive(show);
        elite2.gameObject.SetActive(show);
        elite3.gameObject.SetActive(show);
        elite4.gameObject.SetActive(show);
    }

    /// <summary>
    /// Challenge type 3 maps to the elite tab (1); every other type maps to 0. sid must be a key of
    /// the dictionary, or the lookup throws.
    /// </summary>
    int getTabNum(int sid)
    {
        ChallengeInfoData idata = StaticData.Instance.challengeInfoDictionary[sid];
        return idata.type == 3 ? 1 : 0;
    }

    /// <summary>
    /// 刷新数据，设置开始和结束
    /// </summary>
    public void refresh()
    {
        refreshFlag();

        if (!eliteOpen)
        {
            eliteOpen = Profile.Instance.userCampaign.EliteOpen(1);
            Function.SetGray(elite.gameObject, !eliteOpen);
        }

        // An explicit showId overrides tab, so the list opens on the tab that contains that
        // challenge.
        if (showId != -1) tab = getTabNum(showId);
        maxShowId = Profile.Instance.userCampaign.getShowId(tab);
        ChallengeInfoData idata = StaticData.Instance.challengeInfoDictionary[maxShowId];
        // The list holds only chapters up to the frontier. Example: if maxShowId lies in chapter
        // 4, four chapters are loaded and maxListIndex is 3.
        maxListIndex = idata.chapterId - 1;
        if (showId == -1) showId = maxShowId;

        ChallengeInfoData sdata = StaticData.Instance.challengeInfoDictionary[showId];
        tab = getTabNum(showId);
        int len = idata.chapterId;
        list.setData(StaticData.Instance.CampaignChapter.GetRange(0, len));

        options.selectIndex = tab;
        setEliteState(tab == 1);

        selectbntip2.text = Localization.Get("campaignTab" + tab);

        if (tab == 0)
        {
            redspt.spriteName = "bankuai12";
            typeIcon.spriteName = "ICON-putongfuben";
        }
        else
        {
            redspt.spriteName = "bankuai11";
            typeIcon.spriteName = "ICON-jingyingfuben";
        }

        // Opens on showId's chapter, which may come before the frontier chapter.
        curListIndex = sdata.chapterId - 1;
        refreshDetail();
        refreshTopBar();
        // 引导
        if (Profile.Instance.userExtend.isInGuide())
        {
            StartCoroutine(PlayGuide());
        }
    }

    IEnumerator PlayNewbie()
    {
        yield return new WaitForSeconds(1f);
        Profile.Instance.PlayNewbieGuide(3801);
    }
    /// <summary>
    /// 翻页
    /// </summary>
    protected void onPageIndexChanged(UILoopDraggablePanel dragPanel, int index)
    {
        // Drag callbacks are ignored while an arrow-started scroll is running, because the arrow
        // has already set curListIndex.
        if (curListIndex != index && !arrowClick)
        {
            curListIndex = index;
            refreshPageInfo();
        }
    }

    /// <summary>
    /// Clamps ind to the last chapter and returns true when the user's level is below that
    /// chapter's required level.
    /// </summary>
    bool checkLimit(int ind)
    {
        ind = Mathf.Min(ind, StaticData.Instance.CampaignChapter.Count - 1);
        ChallengeChapterInfoData cdata = StaticData.Instance.CampaignChapter[ind];
        return Profile.Instance.user.level < cdata.level;
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    private void refreshPageInfo()
    {
        // Clamps the page to the last chapter. The left arrow hides on the first page and the
        // right arrow on the last. The event makes the render items refresh their soul-drop
        // popups.
        curListIndex = Mathf.Min(curListIndex, StaticData.Instance.CampaignChapter.Count - 1);
        ChallengeChapterInfoData cdata = StaticData.Instance.CampaignChapter[curListIndex];
        title.text = string.Format(Localization.Get("campaignChapterNum"), cdata.id) + "  " + cdata.name;
        left.gameObject.SetActive(curListIndex > 0);
        right.gameObject.SetActive(curListIndex < StaticData.Instance.CampaignChapter.Count - 1);
        setTween(left.gameObject, orgleftx);
        setTween(right.gameObject, rightbarShow ? orgrightx + Vector3.left * 98 : orgrightx);
        UIEventCenter.DispatchEvent("campaign_soul_enable");

    }

    /// <summary>
    /// 刷新当前翻页，选中当前关卡
    /// </summary>
    void refreshDetail(bool tween=false)
    {
        refreshPageInfo();
        // The coroutine starts only while the panel is active, because Unity cannot start
        // coroutines on an inactive object.
        if (Instance.gameObject.activeSelf)
        {
            StartCoroutine(TurnToPage(tween));
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        // Needs no lower bound check, since the left arrow is hidden on page 0.
        if (go == left.gameObject)
        {
            arrowClick = true;
            curListIndex--;
            refreshDetail(true);
        }
        else if (go == right.gameObject)
        {
            // Example: on page 2, idx = 3 and next = 4. The checks are: chapter 4 must not pass
            // the last chapter id, chapter 3 must be fully cleared on this tab, the level of
            // CampaignChapter[3] must be met, and on the elite tab chapter 4 must also be cleared
            // on normal. Each failure shows a tip and blocks the page turn.
            if (!checkNext(curListIndex + 1))
            {
                return;
            }
            arrowClick = true;
            curListIndex++;
            refreshDetail(true);
        }
        else if (go == btnReturn.gameObject)
        {
            UIManager.UIBaseList.Remove(GuideTalk.instance);
            UIManager.Close(this);
            campaignFlag = false;
        }
        else if (go == selectTypeBN.gameObject)
        {
            // Toggles the dropdown and syncs the options control to the current tab.
            showPanel = !showPanel;
            options.selectIndex = tab;
            showPanelHandler();
        }
        else if (go == rightBN.gameObject)
        {
            // 引导
            if (HeroChooseUI.instance != null && HeroChooseUI.instance.isGuide == true)
                return;
            // Ignored while the hero-choose guide is running.
            rightbarShow = !rightbarShow;
            setRightBar();
        }
    }

    void showPanelHandler()
    {
        int rot = showPanel ? 90 : 0;
        typearrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rot));
    }
    public void refreshTopBar()
    {
        topBar.refresh();
    }

    bool checkNext(int idx)
    {
        int next = idx + 1;
        // 第XX章关卡全部通关后，才可以前往下一章节
        if (next > StaticData.Instance.CampaignChapter[StaticData.Instance.CampaignChapter.Count - 1].id)
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("campaignLevelLimit3"));
            return false;
        }

        if (!Profile.Instance.userCampaign.finishChapterAll(idx, tab))
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("campaignLevelLimit2"));
            return false;
        }

        // 当达到xx级后，才可以前往下一章节"
        if (Profile.Instance.user.level < StaticData.Instance.CampaignChapter[idx].level)
        {
            UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("campaignLevelLimit"), StaticData.Instance.CampaignChapter[idx].level));
            return false;
        }

        // 普通章节全部通关后 才可以进入该精英章节
        if (tab == 1 && !Profile.Instance.userCampaign.finishChapterAll(next, 0))
        {
            UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("campaignEliteLimit"), next, next));
            return false;
        }

        return true;
    }


    /// <summary>
    /// 滚动到某一页，选中关卡
    /// </summary>
    /// <param name="tween"></param>
    IEnumerator TurnToPage(bool tween=false)
    {
        // Locks UI input during the move. A tweened move scrolls and waits 0.4s; otherwise the
        // page is selected instantly. Clearing arrowClick at the end lets drag callbacks work
        // again.
        UIManager.Lock(null);
        if (tween)
        {
            list.ScrollToIndex(curListIndex);
            yield return new WaitForSeconds(0.4f);
        }
        else
        {
            list.setSelected(curListIndex);
        }
        yield return new WaitForEndOfFrame();
        UIManager.Unlock();
        arrowClick = false;
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    protected override void Terminate()
    {
        // Clearing Instance makes render items that receive data afterwards return early.
        if (rightBar != null)
        {
            GameObject.Destroy(rightBar);
            rightBar = null;
        }
        if (topBar != null)
        {
            GameObject.Destroy(topBar);
            topBar = null;
        }
        Instance = null;
        ResMgr.Instance.ClearAll();
        base.Terminate();
    }

    /// <summary>
    /// Moves only active objects, so refreshPageInfo repositions the arrows after toggling their
    /// visibility.
    /// </summary>
    void setTween(GameObject go, Vector3 initorg)
    {
        if (!go.activeSelf) return;
        go.transform.localPosition = initorg;
    }
    /// <summary>
    /// Turns the UI camera off for 0.5s, then starts guide 1203 or 1217 when the stored step is
    /// 1202 or 1216; any other step starts nothing.
    /// </summary>
    IEnumerator PlayGuide()
    {
        UIManager.ToggleUICamera(false);
        yield return new WaitForSeconds(0.5f);
        UIManager.ToggleUICamera(true);
        int step = Profile.Instance.userExtend.newstep;
        if (step == 1202)
        {
            GuideManager.StartGuide(1203);
        }
        if (step == 1216)
        {
            GuideManager.StartGuide(1217);
        }
    }

}
