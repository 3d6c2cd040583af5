/*
 * Main screen of the lane battle. It sizes the map, collects lane waypoints and spawn points, and
 * lists the heroes that can be sent, then runs the start countdown, enemy spawning and hero revive
 * timers in FixedUpdate. InitData stores the award data in a static field, which RunGame needs to
 * restore saved units. The static notRunning, profile and enemyInterval fields outlive the screen,
 * so a new instance created while notRunning is false skips the countdown. Units report contacts
 * to HitProccess, which starts battles, damages buildings, saves to the server and refreshes the
 * list. Other objects are driven through events such as kael_stop, kael_move and kael_save_pos.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class KaelSceneUI : BaseKaelSceneUI, IInitData<SummonerriftAwardInfoData>, IModal
{
    /// <summary>
    /// Set in Initialite and cleared in Terminate; KaelPrefabInitializtion reaches the scene
    /// through this field.
    /// </summary>
    public static KaelSceneUI Instance;
    /// <summary>
    /// Kept static so KaelTower can read it without a scene reference; GameOver sets it to null.
    /// </summary>
    public static SummonerriftAwardInfoData profile;
    public Transform map;
    KaelHeroListRender heroCell;
    float sumTime = 0;
    bool showHeroMenu = false;
    /// <summary>
    /// True while the start countdown still has to run. It is cleared when the countdown reaches
    /// zero and set again by Quit and GameOver.
    /// </summary>
    static bool notRunning = true;

    GameObject flyKaelIcon;

    // map position
    static List<string> trackTypes = new List<string> { "u", "m", "d" };
    /// <summary>
    /// Keys 1, 2 and 3 stand for lanes u, m and d. Each list holds that lane's waypoint positions
    /// in marker order.
    /// </summary>
    Dictionary<int, List<Vector3>> tracksPosition = new Dictionary<int, List<Vector3>>();
    Dictionary<int, KaelEnemyBorn> kaelEnemyBornList = new Dictionary<int, KaelEnemyBorn>();
    Dictionary<int, KaelMineBorn> kaelMineBornList = new Dictionary<int, KaelMineBorn>();

    /// <summary>
    /// Seconds since the last enemy spawn; it carries across screen instances until GameOver resets
    /// it.
    /// </summary>
    static float enemyInterval = 0;

    bool initialized = false;
    public bool Initialized
    {
        get
        {
            return initialized;
        }
    }

    bool isStart = false;

    public bool IsStart
    {
        get
        {
            return isStart;
        }
    }

    protected override void Initialite()
    {
        // This must come first, because InitMapBuilding reads the towers and spawn points through
        // Instance.
        Instance = this;
        base.Initialite(HomeButtonType.NONE);
        map = transform.FindChild("map");
        list.onContentClick = OnContentClick;
        list.CellRenderName = "KaelHeroListRender";

        // Spawn components are added here before InitTracksPos looks them up with GetComponent, so
        // these two calls must stay in this order.
        KaelPrefabInitializtion.InitMapBuilding();
        InitSceneSize();

        InitTracksPos();

        SetHeroMenuShow(false);

        if (notRunning)
        {
            SetStartCD(true);
        }
        else
        {
            RunGame();
        }

        ObjectUtil.Find<UILabel>("Label1", upBtn.transform).GetComponent<UILabel>().text = Localization.Get("kaelUpBtn");
        ObjectUtil.Find<UILabel>("Label1", middleBtn.transform).GetComponent<UILabel>().text = Localization.Get("kaelMiddleBtn");
        ObjectUtil.Find<UILabel>("Label1", bottomBtn.transform).GetComponent<UILabel>().text = Localization.Get("kaelBottomBtn");
        ObjectUtil.Find<UILabel>("Label2", upBtn.transform).GetComponent<UILabel>().text = Localization.Get("kaelGoBtn");
        ObjectUtil.Find<UILabel>("Label2", middleBtn.transform).GetComponent<UILabel>().text = Localization.Get("kaelGoBtn");
        ObjectUtil.Find<UILabel>("Label2", bottomBtn.transform).GetComponent<UILabel>().text = Localization.Get("kaelGoBtn");
    }

    /// <summary>
    /// 初始化场景适配手机
    /// </summary>
    void InitSceneSize()
    {
        int height = UIManager.mainheight;
        // Scales the 1136 by 640 layout to the screen height. For example, a height of 750 gives a
        // rate of about 1.17 and a minimum width of 1331, while a wider screen keeps its own
        // width.
        float rate = height / 640f;
        int width = Mathf.Max(UIManager.mainwidth, (int)(1136 * rate));

        map.GetComponent<UITexture>().height = height;
        map.GetComponent<UITexture>().width = width;

        mask.width = width;
        mask.height = height;

        // The countdown overlay's collider is sized to cover the whole map.
        BoxCollider box = startCDTime.GetComponent<BoxCollider>();
        box.size = new Vector3(width, height);
    }

    public void InitData(SummonerriftAwardInfoData data)
    {
        // Stored in a static field so KaelTower and later screen instances can read it.
        profile = data;
        Refresh();
    }

    IEnumerator kaelFightStart()
    {
        // The fight request is sent only when no summoner record exists yet.
        if (Profile.Instance.userSummoner.id <= 0)
        {
            yield return StartCoroutine(new RpcSummonerriftfight(profile.id).execute());
        }

        // isStart, together with initialized, gates enemy spawning and revive countdowns in
        // FixedUpdate.
        isStart = true;
        yield return new WaitForSeconds(1);

        Profile.Instance.PlayNewbieGuide(3401);
    }

    void RunGame()
    {
        // The coroutine yields on the request, so Refresh and CreateOldKael below run before the
        // fight request finishes.
        StartCoroutine(kaelFightStart());

        // profile is null until InitData runs, for example after GameOver has cleared it.
        if (profile != null)
        {
            Refresh();
            CreateOldKael();
        }
    }

    void Refresh()
    {
        UserFormationData fm = Profile.Instance.GetFormationByType(UserFormationDataBase.TYPE_SUMMONER);
        Dictionary<int, SavedKealHeroData> heroes = Profile.Instance.userSummoner.dieHeroesList;
        // Candidates are heroes at level 20 or above that are not in the summoner formation.
        List<UserHeroData> allHeroes = Profile.Instance.userHero.FindAll(hero => hero.level >= 20 && !fm.HasHero(hero.id)); //卡尔符文矿洞显示等级大于20
        List<KaelData> datas = Profile.Instance.userSummoner.Datas;

        // Heroes already on the field in one of the player's groups are taken out of the
        // candidates.
        foreach (KaelData data in datas.FindAll(data => data.isUser))
        {
            foreach (UserHeroData hero in data.GetHeros())
            {
                if (allHeroes.Contains(hero))
                {
                    allHeroes.Remove(hero);
                }
            }
        }

        List<UserHeroData> listHeroes = new List<UserHeroData>();

        foreach (UserHeroData hero in allHeroes)
        {
            // A hero found in dieHeroesList with deadCDTime at or below 0 is left out. Heroes
            // missing from that dictionary, or with time left, are listed.
            if (heroes.ContainsKey(hero.id) && heroes[hero.id].deadCDTime <= 0)
            {
            }
            else
            {
                listHeroes.Add(hero);
            }
        }


        list.clearDatas(true);
        listHeroes.Sort(HeroBattlNumSort);
        // The list is cleared and refilled, and any open hero menu is hidden.
        list.setData(listHeroes.AsEnumerable());
        SetHeroMenuShow(false);
        // kael_data_change makes each tower re-read its stored HP. initialized then lets
        // FixedUpdate start spawning.
        UIEventCenter.DispatchEvent("kael_data_change");
        initialized = true;
    }

    /// <summary>
    /// 冒险英雄排序
    /// 按照出战人数多少排序
    /// </summary>
    int HeroBattlNumSort(UserHeroData a, UserHeroData b)
    {
        // Sorts by battleNum, highest first. If a has 5 and b has 2, the result is -1 and a comes
        // first.
        int battleNumA = a.battleNum;
        int battleNumB = b.battleNum;
        if (battleNumA > battleNumB)
            return -1;
        if (battleNumA < battleNumB)
            return 1;
        return 0;
    }

    void CreateOldKael()
    {
        // With saved groups, one unit is rebuilt per KaelData. With none, each player spawn point
        // runs CreateSavedKael instead.
        if (Profile.Instance.userSummoner.Datas.Count > 0)
        {
            foreach (KaelData data in Profile.Instance.userSummoner.Datas)
            {
                Kael unit = KaelPrefabInitializtion.LoadKaelUnit();
                unit.Init(data);
                unit.SetOut();
            }
        }
        else
        {
            // 初始化小怪
            foreach (var item in kaelMineBornList)
            {
                item.Value.CreateSavedKael();
            }
        }
    }

    void InitTracksPos()
    {
        tracksPosition.Clear();
        kaelEnemyBornList.Clear();
        kaelMineBornList.Clear();
        int mapLines = trackTypes.Count;
        // Lane index i runs from 1 to 3 and takes its name from trackTypes. Each lane looks for
        // children named u_1 to u_9, and likewise for m and d.
        for (int i = 1; i <= mapLines; i++)
        {
            string mapLine = trackTypes[i - 1];
            Transform posItem;
            List<Vector3> TrackPosition = new List<Vector3>();
            for (int k = 1; k <= 9; k++)
            {
                posItem = map.transform.FindChild(mapLine + "_" + k);
                // Missing markers are skipped, so a lane can hold fewer than nine points.
                if (posItem == null)
                {
                    continue;
                }

                // Markers are made invisible; only their positions are used.
                posItem.GetComponent<UIWidget>().alpha = 0;

                TrackPosition.Add(posItem.localPosition);

                KaelEnemyBorn born = posItem.GetComponent<KaelEnemyBorn>();
                if (born != null)
                {
                   // Dictionary.Add throws if two spawn points on the same side share a type.
                   kaelEnemyBornList.Add(born.type, born);
                }

                KaelMineBorn born2 = posItem.GetComponent<KaelMineBorn>();
                if (born2 != null)
                {
                    kaelMineBornList.Add(born2.type, born2);
                }
            }

            tracksPosition.Add(i, TrackPosition);
        }
       
    }

    /// <summary>
    /// 设置游戏播放状态
    /// </summary>
    public void SetPlayShow(bool show)
    {
        isStart = show;
        // Sends kael_stop when pausing and kael_move when resuming.
        UIEventCenter.DispatchEvent(!isStart ? "kael_stop" : "kael_move");
    }

    void SetStartCD(bool open)
    {
        startCDTime.gameObject.SetActive(open);
        // FixedUpdate parses this label as the number of seconds left, so the countdown restarts
        // from 3.
        startCDTimeLabel.text = 3.ToString();
    }

    /// <summary>
    /// 设置开队菜单显示
    /// </summary>
    /// <param name="show"></param>
    void SetHeroMenuShow(bool show)
    {
        showHeroMenu = show;
        // The menu is hidden by alpha only. heroCell must be set whenever show is true.
        menuMask.alpha = !show ? 0 : 1;

        if (show)
        {
            Vector3 pos = heroCell.transform.position;
            // The menu is placed 0.4 world units to the right of the selected cell.
            pos.x = pos.x + 0.4f;
            menu.position = pos;
        }
    }

    void StopAllKael()
    {
        UIEventCenter.DispatchEvent("kael_stop");
    }

    void Fight(int userGroup, int enemyGroup)
    {
        // The chosen groups are stored on the shared summoner data, and positions are saved before
        // the battle begins.
        Profile.Instance.userSummoner.currentGroup = userGroup;
        Profile.Instance.userSummoner.currentEnemyGroup = enemyGroup;
        
        UIEventCenter.DispatchEvent("kael_save_pos");
        // The battle coroutine runs on MainGame.instance, so it is not tied to this screen's
        // lifetime.
        MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_SUMMONER, profile.GetChallenge()));
    }

    // 碰撞的处理
    public void HitProccess(Kael unita, KaelBase unitb)
    {
        // need marks that a tower or crystal changed and must be saved.
        bool need = false;
        // 同兵团碰撞 进入战斗
        if (unitb is Kael)
        {
            // A battle starts only when unita belongs to the player and unitb to the opponent. Any
            // other unit-to-unit contact returns without effect.
            if (unita.isUser && unita.isUser != unitb.isUser)
            {
                StopAllKael();
                Fight(unita.Group, (unitb as Kael).Group);
            }
            return;
        }

        // 和塔碰撞
        if (unitb is KaelTower)
        {
            if (unita.isUser != unitb.isUser)
            {
                KaelTower tower = unitb as KaelTower;

                tower.Minus(unita.Damage);

                // The record is written even at 0 HP. KaelTower then destroys itself on the next
                // load because its stored HP is 0.
                if (tower.HP <= 0)
                {
                    Destroy(unitb.gameObject);
                }
                Profile.Instance.userSummoner.AddTower(unitb.type, (int)tower.HP, unitb.isUser);
                // The attacking unit is used up by the hit and its heroes start reviving.
                ClearKael(unita);
                need = true;
            }
        }
        else if (unitb is KaelCrystal)
        {
            if (unita.isUser != unitb.isUser)
            {
                KaelCrystal crystal = unitb as KaelCrystal;
                crystal.Minus(unita.Damage);
                // A destroyed crystal ends the match, and Reward gets win true when the crystal
                // was the opponent's. No save is made in this case, and the attacker is not
                // removed.
                if (crystal.HP <= 0)
                {
                    Destroy(unitb.gameObject);
                    StartCoroutine(Reward(!unitb.isUser));
                    need = false;
                }
                else
                {
                    // Crystal HP is stored under type 4, whichever side's crystal was hit.
                    Profile.Instance.userSummoner.AddTower(4, (int)crystal.HP, unitb.isUser);
                    ClearKael(unita);
                    need = true;
                }
            }
        }

        if (need)
        {
            SaveHeroAndRefresh();
        }
    }

    void ClearKael(Kael kael)
    {
        // The group is dropped from saved data. If it belonged to the player, its heroes get a
        // revive time of 30, which FixedUpdate lowers by one each second.
        Profile.Instance.userSummoner.RemoveKaelGroup(kael.kData);
        if (kael.isUser)
        {
            Profile.Instance.userSummoner.AddHeroesDeadTime(kael.kData.brotherIds, 30);
        }
        Destroy(kael.gameObject);
        UIEventCenter.DispatchEvent("kael_save_pos");
    }

    void SaveHeroAndRefresh()
    {
        string heroesdata = Profile.Instance.userSummoner.TryHeroData();
        string towersdata = Profile.Instance.userSummoner.TryTowerData();
        // Refresh runs only after the save call returns. If both strings are empty, SaveData stops
        // early and Refresh is not called.
        StartCoroutine(SaveData(towersdata, heroesdata, Instance.Refresh));
    }

    IEnumerator SaveData(string towers = "", string heroes = "", System.Action action = null)
    {

        if (string.IsNullOrEmpty(towers) && string.IsNullOrEmpty(heroes))
        {
            yield break;
        }

        yield return StartCoroutine(new RpcSummonerriftsave(towers, heroes).execute());

        if (action != null)
        {
            action();
        }
    }

    IEnumerator Reward(bool win)
    {
        // Play stops first, which halts spawning and revive timers while the request runs.
        SetPlayShow(false);
        RpcSummonerriftreward rpc = new RpcSummonerriftreward(profile.GetChallenge().id, win ? 1 : 0);
        yield return StartCoroutine(rpc.execute());

        // The reward items from the server's response are shown in KaelRewardPop.
        UIManager.OpenWith<KaelRewardPop, List<ItemData>>(Data.CreateList<ItemData>(rpc.getInfoData.reward));

        Profile.Instance.updateAchieveNum(12, 1);
    }

    public List<Vector3> GetTrackByType(int type, int start = 1)
    {
        var poss = new List<Vector3>();

        List<Vector3> used = tracksPosition[type];

        // type must be a lane key from 1 to 3, and start counts from 1. With nine points, start 3
        // returns points 3 to 9, while start 9 or more returns only the last point.
        if (start >= used.Count)
        {
            poss.Add(used[used.Count - 1]);
        }
        else
        {
            int startIndex = start - 1;
            for (int i = startIndex; i < used.Count; i++)
            {
                poss.Add(used[i]);
            }
        }

        return poss;
    }


    void CreateEnemy()
    {
        // The integer form of Random.Range excludes its upper bound, so index is 1, 2 or 3. It is
        // then used as a spawn type key.
        int index = UnityEngine.Random.Range(1, 4);

        // Until isHavedNewbieId reports 3401, every enemy comes from the upper spawn point.
        if (!Profile.Instance.userExtend.isHavedNewbieId("3401"))
        {
            index = KaelBase.TYPE.KEAL_BORN_MINE_UPPER;
        }

        KaelEnemyBorn born = kaelEnemyBornList[index];
        
        born.AddEnemy();
    }

    void CreateMine(KaelMineBorn born)
    {
        // 增加派送动作
        if (born.GetKaelNum() > 0)
        {
            // The flying icon is created once and reused; its sprite is set only when it is
            // created.
            if (flyKaelIcon == null)
            {
                flyKaelIcon = NGUITools.AddChild(Instance.map.gameObject, Assets.Load("UI/FlyKaelIcon") as GameObject);

                UserHeroData heroData = heroCell.GetData();
                UISprite heroIfon = ObjectUtil.Find<UISprite>("image", flyKaelIcon.transform);
                heroIfon.spriteName = heroData.GetheroInfo().icon;
            }

            flyKaelIcon.SetActive(true);
            flyKaelIcon.transform.position = heroCell.transform.position;
            flyKaelIcon.transform.localScale = UnityEngine.Vector3.one * 0.6f;
            // Moves the icon to the spawn point over 0.5 seconds in world space, then
            // OnFlyIconComplete hides it.
            iTween.MoveTo(flyKaelIcon, iTween.Hash("x", born.transform.position.x, "y", born.transform.position.y, "islocal", false, "time", 0.5f, "easeType", iTween.EaseType.easeInOutQuart, "oncomplete", new Action(OnFlyIconComplete)));
        }

        // heroCell is cleared afterwards, so the lane buttons do nothing until another cell is
        // clicked.
        born.Create(heroCell.GetData());
        Refresh();
        heroCell = null;
    }

    void OnFlyIconComplete()
    {
        flyKaelIcon.SetActive(false);
    }

    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
    {
        base.OnContentClick(panel, go, target);
        heroCell = target.GetComponent<KaelHeroListRender>();

        // Clicking a dead hero clears the selection, and no menu opens.
        if (heroCell.IsDead)
        {
            heroCell = null;
        }
        else
        {
            SetHeroMenuShow(true);
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        if (go == btnReturn.gameObject)
        {
            SetPlayShow(false);
            // Play is paused before the popup opens; its three callbacks are Quit, Continue and
            // GiveUp.
            UIManager.Open<GamePauseUI>().SetPopUI(Quit, Continue, GiveUp, Localization.Get("pause_quit"), Localization.Get("kaelReturnBtn"), Localization.Get("kaelGiveUpBtn"));
        }
        else if (go == upBtn.gameObject)
        {
            SetHeroMenuShow(false);
            if (heroCell != null)
            {
                // Each lane button closes the menu and sends the selected hero to that lane's
                // player spawn point.
                CreateMine(kaelMineBornList[KaelBase.TYPE.KEAL_BORN_MINE_UPPER]);
            }
        }
        else if (go == middleBtn.gameObject)
        {
            SetHeroMenuShow(false);
            if (heroCell != null)
            {
                CreateMine(kaelMineBornList[KaelBase.TYPE.KEAL_BORN_MINE_MIDDLE]);
            }
        }
        else if (go == bottomBtn.gameObject)
        {
            SetHeroMenuShow(false);
            if (heroCell != null)
            {
                CreateMine(kaelMineBornList[KaelBase.TYPE.KEAL_BORN_MINE_BUTTON]);
            }
        }
    }

    /// <summary>
    /// 游戏结束
    /// </summary>
    public void GameOver()
    {
        StopAllKael();

        isStart = false;
        UIManager.Close(this);
        UIManager.Open<KaelLevelChoosePop>();

        // Resets the static state, so the next match starts with the countdown and no award data.
        notRunning = true;
        profile = null;
        enemyInterval = 0;

        Profile.Instance.userSummoner.Clear();
    }

    /// <summary>
    /// Quit 退出
    /// </summary>
    void Quit()
    {
        // Unit positions are saved and the match data is kept. Setting notRunning makes the
        // countdown run again on the next open.
        UIEventCenter.DispatchEvent("kael_save_pos");

        notRunning = true;
        UIManager.Close(this);
    }

    /// <summary>
    /// Continue 继续
    /// </summary>
    void Continue()
    {
        SetPlayShow(true);
    }
    /// <summary>
    /// Give up 放弃
    /// </summary>
    void GiveUp()
    {
        // ExitCurrentFight receives the popup's confirm result.
        UIManager.Open<PopUpUI>().SetPopUI(
            2,
            Localization.Get("kaelTip6"),
            null,
            null,
            ExitCurrentFight
            );
    }


    /// <summary>
    /// 退出当前战斗
    /// </summary>
    /// <param name="popup"></param>
    /// <param name="confirm"></param>
    void ExitCurrentFight(GameObject popup, bool confirm)
    {
        // Confirming gives up the match; cancelling resumes play.
        if (confirm)
        {
            Profile.Instance.updateAchieveNum(12, 1);
            StartCoroutine(DoGiveUp());
        }
        else
        {
            Continue();
        }
    }

    IEnumerator DoGiveUp()
    {
        // Reports the challenge with result 0, then ends the match.
        RpcSummonerriftreward rpc = new RpcSummonerriftreward(profile.GetChallenge().id, 0);
        yield return StartCoroutine(rpc.execute());
        GameOver();
    }

    void Update()
    {
        if (showHeroMenu)
        {
            // The hero menu closes once the selected UI object is anything other than the chosen
            // cell or a lane button.
            if (UICamera.selectedObject != heroCell.gameObject && UICamera.selectedObject != upBtn.gameObject
                && UICamera.selectedObject != middleBtn.gameObject && UICamera.selectedObject != bottomBtn.gameObject)
                SetHeroMenuShow(false);
        }
    }

    void FixedUpdate()
    {
        // Nothing advances while RpcBase.success is false.
        if (!RpcBase.success)
        {
            return;
        }

        if (notRunning)
        {
            // The seconds left are kept only in the label text.
            int time = int.Parse(startCDTimeLabel.text);
            if (time > 0)
            {
                sumTime += Time.deltaTime;
                // sumTime is shared with the revive timer below. The label counts down 3, 2, 1,
                // and at 0 the game starts.
                if (sumTime >= 1)
                {
                    time--;
                    startCDTimeLabel.text = time.ToString();
                    if (time <= 0)
                    {
                        notRunning = false;
                        SetStartCD(false);
                        RunGame();
                        // An enemy spawns at once only if no interval time has built up from an
                        // earlier run.
                        if (enemyInterval <= 0)
                        {
                            CreateEnemy();
                        }
                    }
                    sumTime = 0;
                }
            }
        }

        if (isStart && initialized)
        {
            enemyInterval += Time.deltaTime;
            // Spawns one enemy every profile.interval seconds, so profile must be set by the time
            // isStart and initialized are both true.
            if (enemyInterval >= profile.interval)
            {
                CreateEnemy();
                enemyInterval = 0;
            }

            sumTime += Time.deltaTime;
            if (sumTime >= 1)
            {
                // Once a second, every listed hero's revive time drops by one, stopping at 0.
                foreach (UserHeroData data in list.datas)
                {
                    int time = Profile.Instance.userSummoner.GetHeroLefTime(data.id);
                    if (time <= 0)
                    {
                        Profile.Instance.userSummoner.AddHeroDeadTime(data.id, 0);
                        time = 0;
                    }
                    else
                    {
                        time--;
                        Profile.Instance.userSummoner.AddHeroDeadTime(data.id, time);
                    }
                }
                sumTime = 0;
            }
        }
    }

    protected override void Terminate()
    {
        base.Terminate();
        // The static match fields are not cleared here, so they carry over to the next instance.
        Instance = null;
        kaelMineBornList.Clear();
        Destroy(flyKaelIcon);
    }

}
