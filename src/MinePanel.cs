/*
 * Runs the mine map screen: it loads the mines of the current quality tier from Profile, splits
 * them into pages of ten, and binds the current page to ten fixed map renders. Changing the tier
 * in the dropdown, picking a page in the pager, or jumping to a mine with gotoTheMine reruns the
 * chain createMineList, createPageNumer, getCurrentPageDatas, refresh, in that order, because each
 * step reads what the one before wrote. A click on a map render calls back through the static
 * instance to request mine info over RPC, then opens a popup to leave an owned mine or to pick
 * heroes and start a fight.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class MinePanel : BaseMineWarPanel, IPushPanel
{
    /// <summary>
    /// Set in Initialite and cleared in Terminate; MineRender and MyMineRender reach the panel
    /// through it, so it only refers to an open panel.
    /// </summary>
    public static MinePanel instance;
    public static float initHeight = 544f;
    public static float initWidth = 960f;
    /// <summary>
    /// Static, so the chosen tier (1 to 3) outlives the panel; this code always sets it to 3 - tab,
    /// e.g. tab 0 gives tier 3.
    /// </summary>
    public static int mineQuality = 1;

    /// <summary>
    /// Zero-based page; the pager shows it as selectPageIndex + 1.
    /// </summary>
    public int selectPageIndex =0;

    public List<int> pageNumbers = new List<int>();

    public List<MineData> mineSites = new List<MineData>();

    public List<MineData> currentMineSites = new List<MineData>();

    public List<MineRender> mineRenders = new List<MineRender>();

    /// <summary>
    /// Whether the tier dropdown is open.
    /// </summary>
    public bool showPanel = false;

    /// <summary>
    /// Whether the list of the player's own mines is open.
    /// </summary>
    public bool showPanel2 = false;

    /// <summary>
    /// Index of the tier option in the dropdown; option 0 is labelled area 3 and option 2 area 1,
    /// matching the button texts set in Initialite.
    /// </summary>
    public int tab = 2;

    protected override void Initialite()
    {
        instance = this;
        base.Initialite(UIBase.HomeButtonType.NONE);
        // The collider is sized to the full screen, so the backdrop takes touches over the whole
        // area.
        BoxCollider box = backbg.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(UIManager.mainwidth, UIManager.mainheight, 0);
        list.onContentClick += OnContentClick;

        options.onContentClick = TabClickHandler;
        this.list.CellRenderName = "MinePageNumRender";
        this.myList.CellRenderName = "MyMineRender";
        this.btn1gcell0.SetText(Localization.Get("mineQualityArea3"));
        this.btn2gcell1.SetText(Localization.Get("mineQualityArea2"));
        this.btn3gcell2.SetText(Localization.Get("mineQualityArea1"));

        this.helpBN.text = Localization.Get("mineHelpTitle");
        this.logBN.text = Localization.Get("mineFightLog");
        myBN.text = Localization.Get("mineMy");
        findBN.text = Localization.Get("mineFine"); 
        
        // Order matters: renders are collected before refresh writes to them, and the mine list is
        // loaded before the pager and the page slice are built from it.
        refreshbg();
        initMapData();
        createMineList();
        createPageNumer();
        getCurrentPageDatas();
        refresh();

        // Both dropdowns start closed, matching showPanel and showPanel2 being false.
        btntween.gameObject.SetActive(false);
        myContainer.gameObject.SetActive(false);
    }

    private void initMapData()
    {
        // The map has exactly ten slots, item0 to item9, which is also the page size used by
        // getCurrentPageDatas and refresh.
        for (int i = 0; i < 10; i ++)
        {
            MineRender render = ObjectUtil.Find<MineRender>("map/item" + i, base.transform);
            mineRenders.Add(render);
        }
    }

    private void refreshbg()
    {
        Transform trans = bg1.transform;
        // Only width is stretched, by the ratio of screen width to the 960 design width; e.g. a
        // 1136-wide screen gives about 1.18.
        Vector3 scale = new Vector3(UIManager.mainwidth / MinePanel.initWidth, 1, 0f);
        bg2.transform.localScale = scale;
        trans.localScale = scale;

        backbg.width = UIManager.mainwidth + 20;
        backbg.height = UIManager.mainheight;
    }

    private void createPageNumer()
    {
        pageNumbers.Clear();
        int pagenum = 1;
        // Page count per tier: 1 for tier 1, 2 for tier 2, 50 for tier 3, and 1 for any other
        // value. Entries are 1-based page numbers, and the first page is selected.
        switch (mineQuality)
        {
            case 1:
                pagenum = 1;
                break;
            case 2:
                pagenum = 2;
                break;
            case 3:
                pagenum = 5 * 10;
                break;
        }
        for (int i = 0; i < pagenum; i ++)
        {
            pageNumbers.Add(i + 1);
        }
        selectPageIndex = 0;
        list.setData(pageNumbers, true);
        list.setSelected(new int[] {0});
    }

    private void createMineList()
    {
        mineSites = Profile.Instance.GetMineDataByQuality(mineQuality);
    }

    private void getCurrentPageDatas()
    {
        currentMineSites.Clear();
        // Takes the ten mines of the selected page and stops early at the end of the list; e.g.
        // page index 1 with 14 mines yields mineSites[10] to mineSites[13].
        int currstart = selectPageIndex * 10;
        int currend = (selectPageIndex + 1) * 10;
        int m = 0;
        for (int i = currstart; i < currend; i ++)
        {
            if (m + currstart < mineSites.Count)
            {
                currentMineSites.Add(mineSites[i]);
            }
            m ++;
        }
    }

    public void refresh()
    {
        for (int i = 0; i < 10; i ++)
        {
            // Slots past the page's mines get null, which makes MineRender hide them.
            if (i < currentMineSites.Count)
            {
                mineRenders[i].data = currentMineSites[i];
            }
            else
            {
                mineRenders[i].data = null;
            }
        }
        selectbntip2.text = Localization.Get("mineQualityArea" + mineQuality);
        fightTimesLabel.text = string.Format(Localization.Get("mineChallengeTimes"), Profile.Instance.userMine.fightTimes);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == btnReturn.gameObject)
        {
            UIManager.Close<MinePanel>();
        }
        else if (go == selectTypeBN.gameObject)
        {
            // Toggles the tier dropdown and syncs its highlighted option with the current tab.
            showPanel = !showPanel;
            showPanelHandler();
            options.selectIndex = tab;
        }
        else if (go == myBN.gameObject)
        {
            showPanel2 = !showPanel2;
            showPanelHandler2();
        }
        else if (go == logBN.gameObject)
        {
            //日志
            ArenaRecortPopup.recortMode = 1;
            UIManager.Open<ArenaRecortPopup>();
        }
        else if (go == findBN.gameObject)
        {
            // When getEnableMine returns null, only a message is shown and the map does not move.
            MineData mindata = Profile.Instance.getEnableMine();
            if (mindata != null)
            {
                gotoTheMine(mindata);
            }
            else
            {
                UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("mineCantFind"));
            }
        }
        else if (go == addTimesBN.gameObject)
        {
            if (checkPrice())
            {
                // The price step is the number of past purchases, capped at 6; e.g. 9 purchases
                // use buyPrice[6]. checkPrice uses the same index, so the price shown is the price
                // checked.
                int index = System.Math.Min(Profile.Instance.userMine.payTimes, 6);
                // The purchase RPC runs only if the player confirms, through startRpc1.
                UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("mineTimesasknowow"), RpcMinebuyfightnum.buyPrice[index], 1), null, null, startRpc1);
            }
        }
        else if (go == this.helpBN.gameObject)
        {
            UIManager.Open<RulePopup>().setText(Localization.Get("mineHelpTitle"), Localization.Get("mineHelp"));
        }
    }

    private bool checkPrice()
    {
        int index = System.Math.Min(Profile.Instance.userMine.payTimes, 6);
        return Profile.Instance.CheckPrice(101, 0, RpcMinebuyfightnum.buyPrice[index], true);
    }

    private void startRpc1(GameObject go, bool confirm)
    {
        if (confirm)
        {
            new RpcMinebuyfightnum().GetRequest();
        }
    }

    public void TabClickHandler(UIGroup content, GameObject gameObj)
    {
        base.ButtonClickHandler(gameObj);
        // Records the chosen option, then always closes the dropdown, which applies the tier.
        if (tab != this.options.selectIndex)
        {
            tab = this.options.selectIndex;
        }
        closeShowPanel();
    }

    private void showPanelHandler()
    {
        // The arrow turns -90 degrees around z while the dropdown is open and returns to 0 when
        // closed.
        int num = showPanel == true ? -90 : 0;
        this.typearrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, num));
        this.btntween.gameObject.SetActive(showPanel);
    }

    private void showPanelHandler2()
    {
        this.myContainer.gameObject.SetActive(showPanel2);
        if (showPanel2)
        {
            List<MineData> myminelist = Profile.Instance.GetCurrentMines();
            myList.setData(myminelist, true);
            // The backing is 50 per mine plus 40 high; e.g. 3 mines give 190. It is hidden when
            // the player holds no mine.
            mybg.height = 50 * myminelist.Count + 40;
            mybg.gameObject.SetActive(myminelist.Count != 0);
        }
    }

    public void RefreshMyRender()
    {
        List<MineData> myminelist = Profile.Instance.GetCurrentMines();
        // Called when an owned mine's countdown ends; the list stays open if any mine remains and
        // closes otherwise, then is rebuilt.
        if (myminelist.Count == 0)
        {
            showPanel2 = false;
        }
        else
        {
            showPanel2 = true;
        }
        showPanelHandler2();
    }

    private void closeShowPanel()
    {
        showPanel = false;
        this.btntween.gameObject.SetActive(false);
        int quality = mineQuality;
        // The tier is derived from the tab, and page data is rebuilt only when the tier changed,
        // so closing the dropdown on the same option keeps the current page.
        mineQuality = 3 - tab;
        showPanelHandler();
        if (quality != mineQuality)
        {
            createMineList();
            createPageNumer();
            getCurrentPageDatas();
            refresh();
        }
    }

    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
    {
        base.OnContentClick(panel, go, target);
        object dat = list.getData(go);
        list.setSelected(new object[] { dat });
        // Pager data are 1-based page numbers, so page 3 becomes index 2.
        selectPageIndex = (int)dat - 1;
        getCurrentPageDatas();
        refresh();
    }

    public void getEnemyInfo(int mineId)
    {
        MainGame.instance.StartCoroutine(showMineInfo(mineId));
    }

    public void showMyInfo(int mineId)
    {
        MainGame.instance.StartCoroutine(showMineInfo(mineId, true));
    }

    private IEnumerator showMineInfo(int mineId, bool isMine = false)
    {
        // After the RPC, Profile.mineEnemyData holds the mine and its holder; everything below
        // reads only that shared state.
        yield return base.StartCoroutine(new RpcMinegetmineinfo(mineId).execute());
        // A mine id of 0 after the request closes the map and tells the player; the popup below
        // is then not opened.
        if (Profile.Instance.mineEnemyData.mine.id == 0)
        {
            closeAll();
            yield break;
        }
        // When the holder is the player, the popup is flagged as a self view and its confirm goes
        // to quitHandler; otherwise confirm goes to fightpreHandler.
        if (Profile.Instance.mineEnemyData.userInfo.userId == Profile.Instance.user.id)
        {
            EnemyInfoPop ui = UIManager.Open<EnemyInfoPop>();
            ui.isMineShowSelf = true;
            ui.refresh(Profile.Instance.mineEnemyData, false, quitHandler);
        }
        else
        {
            UIManager.Open<EnemyInfoPop>().refresh(Profile.Instance.mineEnemyData, true, fightpreHandler);
        }
    }

    private void quitHandler(GameObject go, bool confirm)
    {
        if (confirm)
        {
            MainGame.instance.StartCoroutine(showMineInfo());
        }
    }
    
    private IEnumerator showMineInfo()
    {
        // Leaves the mine over RPC, then closes the info popup and redraws the map page.
        yield return base.StartCoroutine(new RpcMineexitmine(Profile.Instance.mineEnemyData.mine.id).execute());
        UIManager.Close<EnemyInfoPop>();
        refresh();
    }
    private void fightpreHandler(GameObject go, bool confirm)
    {
        // The same zero-id check as showMineInfo runs whether or not the player confirmed, closing
        // the map.
        if (Profile.Instance.mineEnemyData.mine.id == 0)
        {
            closeAll();
            return;
        }
        if (confirm)
        {
            // Fighting needs fewer than five held mines and at least one fight left; otherwise a
            // message names the limit that was hit.
            if (Profile.Instance.GetCurrentMines().Count < 5)
            {
                if (Profile.Instance.userMine.fightTimes > 0)
                {
                    Profile.Instance.UpdateMineHero();
                    UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_MINE, fightHandler);
                }
                else
                {
                    UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("mineTimesOver"));
                }
            }
            else
            {
                UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("mineFive"));
            }
        }
    }

    private void fightHandler(GameObject go, List<UserHeroData> herolist, bool confirm)
    {
        if (confirm)
        {
            MainGame.instance.StartCoroutine(fightMine());
        }
    }

    private void closeAll()
    {
        // Closes the map, closes the info popup if one exists, then shows a message.
        UIManager.Close<MinePanel>();
        if (EnemyInfoPop.instance != null)
        {
            UIManager.Close<EnemyInfoPop>();
        }
        UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("mineOpen"));
    }

    private IEnumerator fightMine()
    {
        RpcMinebeginfight rpcAward = new RpcMinebeginfight(Profile.Instance.mineEnemyData.mine.id);
        yield return base.StartCoroutine(rpcAward.execute());
        // The local fight count drops and the battle begins only when the server returned info
        // data.
        if(rpcAward.getInfoData != null)
        {
            Profile.Instance.userMine.fightTimes--;
            MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_MINE, Profile.Instance.mineEnemyData, 0));
        }

    }

    public void gotoTheMine(int mineId)
    {
        gotoTheMine(Profile.Instance.getMineById(mineId));
    }

    public void gotoTheMine(MineData data)
    {
        // Stored on Profile so MyMineRender can highlight the matching row.
        Profile.Instance.selectedMyMine = data;
        // mineIndex runs across all tiers; subtracting 5 for tier 2 and 20 for tier 3 makes it
        // local to the tier. E.g. tier 3 mine 45 gives local index 25 and page floor(24 / 10) = 2.
        int index = 1;
        if (data.quality == 1)
        {
            index = data.mineIndex;
        }
        else if (data.quality == 2)
        {
            index = data.mineIndex - 5;
        }
        else if (data.quality == 3)
        {
            index = data.mineIndex - 20;
        }
        // Mirrors closeShowPanel, but the page slice and refresh always run, because the target
        // page can differ even within the same tier.
        tab = 3 - data.quality;
        showPanel = false;
        btntween.gameObject.SetActive(false);
        int quality = mineQuality;
        mineQuality = 3 - tab;
        showPanelHandler();
        if (quality != mineQuality)
        {
            createMineList();
            createPageNumer();
        }
        selectPageIndex = Mathf.FloorToInt((index - 1) / 10f);
        list.setSelected(new int[] {selectPageIndex});
        getCurrentPageDatas();
        refresh();
    }
    protected override void Terminate()
    {
        // Cleared so that instance never refers to a panel that has been torn down.
        instance = null;
        base.Terminate();
    }
}
