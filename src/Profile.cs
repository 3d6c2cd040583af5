/*
 * Holds the player's game state as a lazily created singleton, with helpers that read and change
 * it: cost checks that open shortfall popups, experience and level-up handling, store item counts,
 * hero additions, daily counter resets, mission and achievement progress, draw-card award layout,
 * and mine and arena lookups. Many methods reach state through Instance rather than this, so they
 * assume they are called on the singleton. Changes the server must know about are paired with Rpc
 * request objects, such as level checks, energy purchases, achievement reads and guide openings.
 * UI panels are refreshed only when their static instances exist. Achievement unlocks are also
 * passed to the SDK when the language type is 2 or 3 and the id is in a map loaded on first
 * access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Derives from Data, the same base type SetRootList looks for when it assigns root; the singleton
/// is created with new, not attached as a Unity component.
/// </summary>
public class Profile : Data
{
    public string versionUrl = string.Empty;

    public static string version = "1.0.5";

    public static string deviceId = "aa";

    /// <summary>
    /// Zero until getReconnet first builds it; after that the same value is returned for the rest
    /// of the process.
    /// </summary>
    public static int reconnet;

    /// <summary>
    /// Incremented before each seeding in getReconnet, so the first seed passed to Unity's Random
    /// is 11.
    /// </summary>
    public static int reconnetSeed = 10;

    public static string opc = string.Empty;

    public static string package = string.Empty;

    public static string device_id = string.Empty;

    public static int newHandStep;

    public string c;

    public UserData user = new UserData();

    public UserExtendData userExtend = new UserExtendData();

    public UserCheckinData userCheckin;

    public List<UserHeroData> userHero = new List<UserHeroData>();

    public List<UserStoreData> userStore = new List<UserStoreData>();

    public List<UserGoodsData> userGoods = new List<UserGoodsData>();

    public List<UserGoodsData> huarongGoods;

    public List<UserGoodsData> arenaGoods;

    public List<UserGoodsData> userGoods2;

    public List<UserGoodsData> userGoods3;

    public List<UserGoodsData> honorGoods;

    public List<UserHuarongdaoData> userHuarongdao;

    public List<UserEquipData> userEquip = new List<UserEquipData>();

    public List<UserTaskData> userTask = new List<UserTaskData>();

    public List<UserFormationData> userFormation = new List<UserFormationData>();

    public UserShopData userShopInfo = new UserShopData();

    public UserCampaignData userCampaign = new UserCampaignData();

    public List<UserAchievementData> userAchievement = new List<UserAchievementData>();

    public List<UserTalentData> userTalent = new List<UserTalentData>();

    public List<UserTalentPageData> userTalentPage = new List<UserTalentPageData>();

    public List<UserSwornData> userSworn = new List<UserSwornData>();

    public List<UserWeaponData> userWeapon = new List<UserWeaponData>();

    public List<UserHeroData> swornHero = new List<UserHeroData>();

    public UserColosseumData userColosseum = new UserColosseumData();

    public List<ColosseumListData> colosseumList;

    public List<UserColosseumLogData> colossemLog;

    public int colossemLogTime;

    public string chatRecord;

    public List<ServerListData> serverList = new List<ServerListData>();

    public List<IdsData> userServer = new List<IdsData>();

    public UserUnionData userUnion = new UserUnionData();

    public UnionGvgDataBase testInfo = new UnionGvgDataBase();

    public List<UserTrainingData> userTrainingList;

    public List<UserCaveData> userCaveList;

    public List<UserRuneData> userRuneList;

    public UserTavernData userTavern;

    public List<string> activityNotes = new List<string>();

    public UserSummonerRiftData userSummoner = new UserSummonerRiftData();

    public List<UserSummonerSkillData> userummonerSkill;

    public List<ActivityCfgData> userActivity;

    public List<RechargeActivityData> rechargeActivity;

    public DefeatDemonActivityData magicFindData;

    public ActivityCfgData magicFindCfgData;

    public Dictionary<object, RankinggetlistReturnBase> rankDictionary = new Dictionary<object, RankinggetlistReturnBase>();

    public List<ItemData> items = new List<ItemData>();

    public List<MineData> mineSites = new List<MineData>();

    public UserMineData userMine = new UserMineData();

    public List<UserMineLogData> mineLogs = new List<UserMineLogData>();

    public List<UserMineLogData> mineLog;

    public int mineLogTime;

    public bool isPositionMined;

    public List<Vector3> positionMines = new List<Vector3>();

    public MineEnemyData mineEnemyData = new MineEnemyData();

    public MineData selectedMyMine = new MineData();

    public List<UserArenaData> userArenaList = new List<UserArenaData>();

    public int arenaRefreshCost;

    public int arenaHonor;

    public int arenaReward;

    public UserArenaData selectedArenaData = new UserArenaData();

    public List<UserArenaData> changeArenaList = new List<UserArenaData>();

    public List<UserArenaData> bigHonorList = new List<UserArenaData>();

    public List<UserArenaData> userArenaRefreshList = new List<UserArenaData>();

    /// <summary>
    /// Maps achievement ids to the string ids passed to SDK.TryUnlockAchievements; filled once in
    /// the Instance getter, only for language types 2 and 3, and empty otherwise.
    /// </summary>
    public Dictionary<int, string> GooglePlayCj = new Dictionary<int, string>();

    /// <summary>
    /// Last achievement handed to callStartCoroutine; flyAchieveNewPopup reads it when its
    /// coroutine begins.
    /// </summary>
    private UserAchievementData userAchieveData = new UserAchievementData();

    public UserInviteCodeData inviteCode;

    public ActivityCfgData drawCardCfgData;

    public DrawActivityData drawCardStatus = null;

    public List<DrawActivityAwardData> drawActivityAward;

    public List<DrawActivityAwardData> openedDrawActivityAward;

    public List<DrawActivityAwardData> oldDrawActivityAward;

    public bool RefreshDrawActivityAward = false;

    public PopData informPopupData;

    public UserInviteCodeData userInviteCode = null;

    public int worldBossStartTime = 0;

    public int worldBossEndTime = 0;

    public int worldBossOpenFlag = 0;

    public int zhugongindex = 0;

    public int zhugongId = 0;

    public bool isGuideBattle = false;

    /// <summary>
    /// Hero id strings gathered from every mine the player holds; rebuilt by UpdateMineHero and
    /// searched by isHavedMineHero.
    /// </summary>
    public List<string> currentMineHero = new List<string>();

    private static Profile msInstance;

    public string zhugong;

    public string genban;

    /// <summary>
    /// Created on first read. The setter replaces the instance without loading the achievement map,
    /// so an assigned Profile keeps whatever GooglePlayCj it already holds.
    /// </summary>
    public static Profile Instance
    {
		get { 
			if (msInstance == null) { 
				msInstance = new Profile ();
				// MainGame.instance must exist by the time Instance is first read.
				if (MainGame.instance.LanguageType == 3 || MainGame.instance.LanguageType == 2){
					TextAsset googlePlayAchieve = Assets.Load("txt/googleplay", typeof(TextAsset), "txtgoogleplay") as TextAsset;
					if (googlePlayAchieve != null) {
						// Each line is split as "id,value", so the line "12,abc" adds key 12 with
						// value "abc". int.Parse throws on a non-numeric first field,
						// Dictionary.Add throws on a repeated id, and a line with no comma throws
						// on cjIds[1].
						string[] cjs = googlePlayAchieve.text.Split('\n');
						foreach (string cj in cjs) {
							string[] cjIds = cj.Split(',');
							msInstance.GooglePlayCj.Add(int.Parse(cjIds[0]), cjIds[1].Trim());
						}
					}
				}
			}
			return msInstance; 
		}
		set { 
			msInstance = value; 
		}
	}

    public int getReconnet()
    {
        if (reconnet == 0)
        {
			reconnetSeed += 1;
            UnityEngine.Random.seed = reconnetSeed;
            // GetNowInt() % 10000 keeps the last four digits of the time, times 1000 makes room
            // for three more, and Random.Range(1, 999) adds 1 to 998. For a time of 1234567 and a
            // draw of 42: 4567 * 1000 + 42 = 4567042. The result is at least 1, so it never resets
            // the zero check.
            reconnet = (TimeUtil.GetNowInt() % 10000) * 1000 + UnityEngine.Random.Range(1, 999);
        }
        return reconnet;
    }

    /// <summary>
    /// Compares the amount returned by GetOwnNum with num. When the player is short and alert is
    /// set, it plays a sound and opens a popup chosen by itemType. The return value is decided at
    /// once and does not wait for the popup.
    /// </summary>
    public bool CheckPrice(int itemType, int itemId, int num, bool alert = true)
    {
        int own = GetOwnNum(itemType, itemId);
        bool success = own >= num;

        if (alert && !success)
        {
            DelayPlaySound.playSoundNow(18);

            if (itemType == (int)ItemType.Gold)
            {
                // Confirming this popup opens the alchemy popup through getGold.
                UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("alertLessGold2"), own), null, null, delegate (UnityEngine.GameObject go, bool confirm)
                {
                    if (confirm)
                    {
                        this.getGold();
                    }

                });
            }
            else if (itemType == (int)ItemType.Diamond)
            {
                UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("alertLessCash"), own));
            }
            else if (itemType == 103)
            {
                // Confirming this popup runs buyEnergy, which applies its own daily limit check.
                UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("alertLessEnery"), own), null, null, delegate (UnityEngine.GameObject go, bool confirm)
                {
                    if (confirm)
                    {
                        this.buyEnergy();
                    }
                });
            }
            else
            {
                // Any other type builds an ItemData to name the missing item, and falls back to a
                // generic message when GetName returns null.
                var item = ItemData.CreateFrom(itemType, itemId, num);
                string name = item.GetName();
                if (name != null)
                {
                    UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("alertLessItem2"), name));
                }
                else
                {
                    UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("alertLessItem"));
                }
            }
        }

        return success;
    }

    public void getGold()
    {
        UIManager.Open<AlchemyPopup>();
    }

    public void buyEnergy()
    {
        // Refuses once today's purchase count has reached the VIP tier's strengthBuy limit.
        // Otherwise it asks for confirmation, showing the cost, the points per purchase and the
        // count, and buyEnergyAction performs the diamond check.
        VipInfoData vipData = user.getVip();
        if (userExtend.energyPayTimes >= vipData.strengthBuy)
        {
            UIManager.Open<PopUpUI>().SetPopUI(1, string.Format(Localization.Get("energybuyerror"), userExtend.energyPayTimes));
            return;
        }

        UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("energybuyask"), userExtend.buyEnergyCost(), UserData.ENERGY_BUYPOINT, userExtend.energyPayTimes), null, null, this.buyEnergyAction);
    }

    void buyEnergyAction(UnityEngine.GameObject go, bool confirm)
    {
        // CheckPrice runs with alerts on, so a diamond shortfall shows the cash tip and no request
        // is sent.
        if (confirm && CheckPrice((int)ItemType.Diamond, 0, Instance.userExtend.buyEnergyCost()))
        {
            new RpcUserbuyenergy().GetRequest();
        }
    }

    /// <summary>
    /// Unlisted types return 0, so CheckPrice fails for them whenever num is positive. The Item
    /// type reads the matching store stack and counts a missing stack as 0.
    /// </summary>
    public int GetOwnNum(int itemType, int itemId = 0)
    {
        if (itemType == (int)ItemType.Gold)
        {
            return user.gold;
        }
        if (itemType == (int)ItemType.Diamond)
        {
            return user.diamond;
        }
        if (itemType == (int)ItemType.Energy)
        {
            return user.GetCurEnergy();
        }
        if (itemType == (int)ItemType.Item)
        {
            UserStoreData store = getStoreDataById(itemId);

            return (store == null ? 0 : store.num);
        }
        if (itemType == (int)ItemType.DragonCoin)
        {
            return user.dragonCoin;
        }
        if (itemType == (int)ItemType.FFIGHT)
        {
            return user.wrestlerCoin;;
        }
        if (itemType == (int)ItemType.Prestige)
        {
            return user.honor;
        }
        return 0;
    }

    /// <summary>
    /// Shop 2 needs the VIP shop2 value of at least 1 and level 30. Shop 3 needs shop3 and level
    /// 50. Every other type is closed.
    /// </summary>
    public bool checkOpenShop(int type)
    {
        if (type == 2)
        {
            return user.getVip().shop2 >= 1 && user.level >= 30;
        }
        if (type == 3)
        {
            return user.getVip().shop3 >= 1 && user.level >= 50;
        }

        return false;
    }

    public UserFormationData GetFormationByType(int type)
    {
        // Searches the singleton's list. On the first request for a type it creates an empty
        // formation and appends it, so the method never returns null.
        UserFormationData f = Instance.userFormation.Find((UserFormationData item) => { return item.type == type; });
        if (f == null)
        {
            f = new UserFormationData();
            f.type = type;
            Instance.userFormation.Add(f);
            return f;
        }
        return f;
    }

    /// <summary>
    /// Adds the experience, then sends a server level check only if CheckLevelup gained at least
    /// one level locally.
    /// </summary>
    public bool AddCorpExp(int v)
    {
        user.exp += v;
        bool ispopuplevelup = CheckLevelup();
        if (ispopuplevelup)
        {
            new RpcUserchecklevel(user.level).GetRequest();
        }
        return ispopuplevelup;
    }

    public bool CheckLevelup()
    {
        bool ispopuplevelup = false;
        // Spends exp one level at a time while the current level's threshold is met and the max
        // level is not reached. Example: at level 5 with threshold 100, level 6 threshold 120 and
        // exp 250, the loop moves to level 6 with 150, then to level 7 with 30.
        while (user.exp >= CorpLevelInfoData.GetLevelInfo(user.level).exp && user.level < CorpLevelInfoData.GetMaxLevel())
        {
            CorpLevelInfoData levelInfo = CorpLevelInfoData.GetLevelInfo(user.level);
            user.exp = Math.Max(0, user.exp - levelInfo.exp);
            user.level++;
            openFuncHandler(user.level);
            Instance.updateAchieveNum(1, 1);
            // energyMax takes the strength value of the level just left, and that level's
            // getStrength is added as energy.
            user.energyMax = levelInfo.strength;
            user.AddEnergy(levelInfo.getStrength);
            ispopuplevelup = true;
        }
        // After the loop, exp is capped at the current level's threshold, which limits it at max
        // level, where the loop no longer consumes exp.
        user.exp = Math.Min(user.exp, CorpLevelInfoData.GetLevelInfo(user.level).exp);

        // Mission action 5 is updated on every call, whether or not a level was gained.
        Instance.updateMissions(5, 0);
        return ispopuplevelup;
    }

    /// <summary>
    /// Called once for each level gained, with the new level, so exact-level checks fire even when
    /// several levels are gained in one CheckLevelup.
    /// </summary>
    private void openFuncHandler(int level)
    {
        // Reaching the talent opening level creates talent page 1 and sets the talent points to
        // the initial amount.
        if (level == getFuncOpenLevel(Global.FUNCTYPE_TALENT))
        {
            UserTalentPageData pageData = new UserTalentPageData();
            pageData.id = 1;
            pageData.name = string.Empty;
            Instance.user.talentPoint = UserTalentPageDataBase.INIT_POINTS;
            Instance.userTalentPage.Add(pageData);
        }
        
        // Every later level below 51 adds 2 talent points. For example, if talents open at 20,
        // reaching 23 gives INIT_POINTS + 6.
        if (level > getFuncOpenLevel(Global.FUNCTYPE_TALENT) && level < 51)
            Instance.user.talentPoint += 2;

        if(level == 2)
        {
            SDK.TryPartyTrackCHT(1);
        }

        if(level == 12)
        {
            SDK.TryPartyTrackCHT(2);
        }

        if (level == getFuncOpenLevel(Global.FUNCTYPE_ARENA))
        {
            SDK.TryPartyTrack(6);
        }

        if (level == getFuncOpenLevel(Global.FUNCTYPE_UNION))
        {
            SDK.TryPartyTrack(7);
        }
    }

    public int getFuncOpenLevel(int type)
    {
        // Indexes the static table directly, so a type that is not in it throws
        // KeyNotFoundException.
        return StaticData.Instance.systemOpenDictionary[type].level;
    }

    public void checkHeroLevelup()
    {
        foreach (UserHeroData h in userHero)
        {
            h.CheckLevelup();
        }
    }

    public void checkHeroBattleNumChange()
    {
        foreach (UserHeroData h in userHero)
        {
            h.countBattleNum();
        }
    }

    public UserStoreData getStoreDataById(int itemId)
    {
        // An id of 0 means no item and returns null without searching.
        if (itemId == 0)
        {
            return null;
        }

        UserStoreData store = userStore.Find((UserStoreData item) => { return item.id == itemId; });
        return store;
    }

    public UserWeaponData getExclusiveWeapon(int itemId)
    {
        if (itemId == 0)
        {
            return null;
        }

        UserWeaponData weapon = userWeapon.Find((UserWeaponData item) => { return item.weaponId == itemId; });
        return weapon;
    }

    public UserHeroData getHeroDataById(int heroid)
    {
        if (heroid == 0)
        {
            return null;
        }

        UserHeroData hero = userHero.Find((UserHeroData item) => { return item.id == heroid; });
        return hero;
    }

    public UserEquipData GetEquipByPos(int pos, int hero)
    {
        UserEquipData equip = userEquip.Find((UserEquipData item) => { return item.heroId == hero && item.position == pos; });
        return equip;
    }

    /// <summary>
    /// num may be negative to spend items. An existing stack is capped at 9999 and removed once it
    /// reaches 0 or below. A new stack takes num as given and is marked new.
    /// </summary>
    public void addStoreItem(int itemid, int num)
    {
        UserStoreData s = getStoreDataById(itemid);

        if (s != null)
        {
            s.num += num;
            s.num = s.num <= 9999 ? s.num : 9999;

            if (s.num <= 0)
            {
                userStore.Remove(s);
            }
        }
        else
        {
            UserStoreData store = new UserStoreData();
            store.id = itemid;
            store.num = num;
            store.isNew = true;
            userStore.Add(store);
        }
        // Refreshes the main UI and campaign panel badges with both flags off.
        refreshRightFlag(false, false);
    }

    /// <summary>
    /// Each panel is refreshed only when its static instance exists.
    /// </summary>
    public void refreshRightFlag(bool taskFlag = false, bool activityFlag = false)
    {
        if (MainUI.instance)
        {
            MainUI.instance.refreshFlag(taskFlag, activityFlag);
        }

        if (CampaignPanel.Instance)
        {
            CampaignPanel.Instance.refreshFlag(taskFlag, activityFlag);
        }
    }

    public void addHero(int itemid)
    {
        HeroInfoData hero = StaticData.Instance.heroDictionary[itemid];

        //hero exist
        if (getHeroDataById(itemid) != null)
        {
            // A hero the player already owns is turned into items: the star-0 soul count is added
            // to the hero's soul item in the store.
            addStoreItem(hero.soul, hero.getHeroStar(0).soulNum);
            return;
        }

        UserHeroData data = hero.getInitHeroData();

        userHero.Add(data);
        // Recomputes sworn properties for the heroes whose sworn slots include the new hero.
        swornRefresh(data.id);

        // Mission and achievement actions are numeric codes matched by UserTaskData and
        // UserAchievementData; each call passes the hero's id, star or rank as its argument.
        Instance.updateMissions(3, data.id);
        Instance.updateMissions(4, 0);
        Instance.updateMissions(8, data.id);
        Instance.updateMissions(9, data.star);
        Instance.updateMissions(6, data.id);
        Instance.updateMissions(7, (int)data.rank);

        Instance.updateAchieveNum(6);
        Instance.updateAchieveNum(5, data.star);
    }

    /// <summary>
    /// Checks hid against the three position fields of every sworn record and recalculates the
    /// record's heroId owner, skipping owners not found in userHero.
    /// </summary>
    public void swornRefresh(int hid)
    {
        foreach (UserSwornData s in userSworn)
        {
            if (s.position1 == hid || s.position2 == hid || s.position3 == hid)
            {
                UserHeroData h = Instance.getHeroDataById(s.heroId);

                if (h != null)
                {
                    h.CaluelateSwornProperty(true);
                }
            }
        }
    }

    public void refreshCDTimes()
    {
        // Each daily counter whose last-time stamp is not today is zeroed and restamped with now.
        // userTavern must be set, because it is read unconditionally.
        if (!TimeUtil.IsSameDay(userExtend.energyPayLastTime))
        {
            userExtend.energyPayTimes = 0;
            userExtend.energyPayLastTime = TimeUtil.GetNowInt();
        }

        if (!TimeUtil.IsSameDay(userExtend.midasLastTime))
        {
            userExtend.midasTimes = 0;
            userExtend.midasLastTime = TimeUtil.GetNowInt();
        }

        if (!TimeUtil.IsSameDay(userExtend.huarongdaoLastTime))
        {
            userExtend.huarongdaoTimes = 0;
            userExtend.huarongdaoLastTime = TimeUtil.GetNowInt();
        }

        if (!TimeUtil.IsSameDay(userExtend.skillPointPayLastTime))
        {
            userExtend.skillPointPayTimes = 0;
            userExtend.skillPointPayLastTime = TimeUtil.GetNowInt();
        }

        if (!TimeUtil.IsSameDay(userTavern.lastTime_1))
        {
            userTavern.times_1 = 0;
            // The tavern stamp is set 10800 seconds (3600 * 3) before now rather than to now.
            userTavern.lastTime_1 = TimeUtil.GetNowInt() - 3600 * 3;
        }
    }

    public void InitSpecData()
    {
        // Recomputes every hero's properties, adds zeroed entries for static achievements the
        // player lacks, then sorts the achievement list.
        foreach (UserHeroData h in Instance.userHero)
        {
            h.CalculateAllProperty();
        }

        foreach(AchievementInfoData achieveData in StaticData.Instance.achievementDictionary.Values)
        {
            // A new object is built for every static achievement, but it is added only when no
            // entry with that id exists.
            UserAchievementData data = new UserAchievementData();
            if (Instance.userAchievement.FindAll((UserAchievementData item) => { return item.id == achieveData.id; }).Count == 0)
            {
                data.id = achieveData.id;
                data.isFinish = 0;
                data.num = 0;
                data.isNew = false;
                data.isRead = 0;
                Instance.userAchievement.Add(data);
            }
        }
        Instance.userAchievement.Sort(UserAchievementData.CompareFunc);

        if(null != Instance.drawCardCfgData)
        {
            Instance.drawCardCfgData.CreateAwardItems();
        }

		// When the creation and login times are equal, role info is passed to the SDK, with each
		// field turned into a string by concatenation.
		if(Instance.user.createTime == Instance.user.loginTime)
        	SDK.TrySetRoleInfo("" + Instance.user.id, "" + Instance.user.name, "" + Instance.user.level);
    }

    public void updateMissions(int action, int type = 0, int value = 1)
    {
        bool isBadge = false;
        int taskType = 0;
        foreach (UserTaskData d in userTask)
        {
            // Only the first task whose completeType matches and whose limitLevel is met gets
            // updated; the loop breaks there even if update reports no badge.
            if (d.completeType == action && Instance.user.level >= d.limitLevel)
            {
                isBadge = d.update(type, value);
                taskType = d.taskType;
                break;
            }
        }

        if (isBadge)
        {
            // A taskType of 0 lights the activity flag; any other value lights the task flag.
            if (taskType == 0)
            {
                refreshRightFlag(false, true);
            }
            else
            {
                refreshRightFlag(true, false);
            }
        }

        // The task popup refreshes on every call, whether or not a badge appeared.
        if (TaskPopup.instance)
        {
            TaskPopup.instance.refresh();
        }
    }

    public void updateAchieveNum(int action, int value = 1)
    {
        bool hasBadge = false;
        UserAchievementData achieveData = new UserAchievementData();
        // Every unfinished achievement of this type is updated, not just the first. When several
        // report a badge, the last one is the one shown and unlocked.
        foreach (UserAchievementData d in userAchievement)
        {
            if (d.GetAchieveInfo().getType != action) continue;
            if (d.isFinish == 1) continue;

            // Action 10 also requires the achievement's var1 to equal value, so value selects a
            // particular target rather than adding to a count.
            if (action == 10)
            {
                if (d.GetAchieveInfo().var1 == value && d.update(action, value))
                {
                    hasBadge = true;
                    achieveData = d;
                }
            }
            else
            {
                if (d.update(action, value))
                {
                    hasBadge = true;
                    achieveData = d;
                }
            }
        }

        // Action 0 stops after updating, with no popup, read request or unlock.
        if (action == 0) return;

        // When the main UI exists, its achievement badge is refreshed and MainUI starts the popup;
        // otherwise this class's own coroutine shows it. Either way, an open popup is closed
        // first.
        if (hasBadge && MainUI.instance)
        {
            MainUI.instance.refreshAchieve();
            if (AchieveNewPopupUI.instance)
            {
                UIManager.Close<AchieveNewPopupUI>();
            }
            MainUI.instance.callStartCoroutine(achieveData);

            // Action 4 also sends a read request for the achievement being shown.
            if (action == 4)
            {
                new RpcAchievementread(achieveData.id).GetRequest();
            }
        }
        else if (hasBadge && MainUI.instance== null)
        {
            if (AchieveNewPopupUI.instance)
            {
                UIManager.Close<AchieveNewPopupUI>();
            }
            callStartCoroutine(achieveData);

            if (action == 4)
            {
                new RpcAchievementread(achieveData.id).GetRequest();
            }
        }
		// Only the last achievement that reported a badge is passed to the SDK, and only if its id
		// is in GooglePlayCj.
		if (hasBadge) {
			if (MainGame.instance.LanguageType == 3 || MainGame.instance.LanguageType == 2) {
				if (GooglePlayCj.ContainsKey (achieveData.id)) {
					SDK.TryUnlockAchievements (GooglePlayCj [achieveData.id]);
				}
			}
        } 
    }

    /// <summary>
    /// Sets this profile as root on every Data object reached through the arguments.
    /// </summary>
    public void SetRoot(params object[] list)
    {
        foreach (object o in list)
        {
            SetRootList(o);
        }
    }

    public void SetRootList(object list)
    {
        // IEnumerable is checked before Data, so nested lists are walked recursively, and an
        // object that is both is only walked. A string is walked as chars, which are not Data and
        // are skipped.
        if (list is System.Collections.IEnumerable)
        {
            foreach (object l in list as System.Collections.IEnumerable)
            {
                SetRootList(l);
            }
        }
        else if (list is Data)
        {
            (list as Data).root = this;
        }
    }

    public void CheckNormarlState(UIBase v)
    {
        // The shared CoroutineUtil runner starts the coroutine, because the UI passed in is closed
        // inside it.
        CoroutineUtil.Instance.StartCoroutine(showPop(v));
    }

    private IEnumerator showPop(UIBase v)
    {
        UIManager.Close(v);
        // The talent tip opens at the end of the frame, after the close.
        yield return new WaitForEndOfFrame();
        UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("talentnulltip"));
    }

    /// <summary>
    /// Collects the skill action for each talent with a positive action id on pageId. An id missing
    /// from the static table throws.
    /// </summary>
    public List<SkillActionInfoData> getTalentAction(int pageId = 0)
    {
        List<SkillActionInfoData> actionList = new List<SkillActionInfoData>();

        foreach (UserTalentData u in userTalent)
        {
            int actionId = u.getActionId(pageId);
            if (actionId > 0)
            {
                actionList.Add(StaticData.Instance.skillActionDictionnary[actionId]);
            }
        }

        return actionList;
    }

    public List<UserStoreData> getMoneyItem()
    {
        return userStore.FindAll(h => h.isMoneyItem());
    }

    public int GetBattleNumByType(int type)
    {
        UserFormationData formation = GetFormationByType(type);
        return formation.GetFightNum();
    }

    public int GetBattleNum()
    {
        int battleNum = 0;
        foreach (UserHeroData h in userHero)
        {
            battleNum += h.battleNum;
        }
        return battleNum;
    }

    public void refreshBattleNum(UserHeroData hero = null)
    {
        if (hero != null)
        {
            hero.countBattleNum();
        }
        else
        {
            foreach (UserHeroData h in userHero)
            {
                h.countBattleNum();
            }
        }
    }

    /// <summary>
    /// Sums battleNum over the five strongest heroes. It copies userHero, sorts it descending with
    /// CompareFunc and adds at most the first five; for heroes at 900, 700 and 500 the result is
    /// 2100.
    /// </summary>
    public int GetAchieveBattleNum()
    {
        List<UserHeroData> heroList = new List<UserHeroData>();
        foreach (UserHeroData hero in Instance.userHero)
        {
            heroList.Add(hero);
        }
        heroList.Sort(CompareFunc);
        int battleValue = 0;
        for (int i = 0; i < 5; i++)
        {
            if (i >= heroList.Count) continue;
            battleValue += heroList[i].battleNum;
        }
        return battleValue;
    }

    /// <summary>
    /// Lays out eight award slots. Items with a positive position go to slot position-1 in both the
    /// display and opened lists; the rest are shuffled and fill the empty display slots in order.
    /// </summary>
    public void InitDrawCardAward(List<DrawActivityAwardDataBase> awardData)
    {
        Instance.RefreshDrawActivityAward = true;
        // oldDrawActivityAward and processList come from separate CreateList calls on awardData,
        // and only processList is placed into slots.
        Instance.oldDrawActivityAward = Data.CreateList<DrawActivityAwardData>(awardData);
        List<DrawActivityAwardData> processList = Data.CreateList<DrawActivityAwardData>(awardData);
        Instance.drawActivityAward = new List<DrawActivityAwardData>()
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        Instance.openedDrawActivityAward = new List<DrawActivityAwardData>()
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        List<DrawActivityAwardData> noPositionList = new List<DrawActivityAwardData>();
        foreach (var item in processList)
        {
            if (item.position > 0)
            {
                // position must be from 1 to 8; a larger value throws ArgumentOutOfRangeException
                // on the eight-slot lists.
                Instance.drawActivityAward[item.position - 1] = item;
                Instance.openedDrawActivityAward[item.position - 1] = item;
            }
            else
            {
                noPositionList.Add(item);
            }
        }

        this.RandomAwards(noPositionList);
        for (int i = 0; i < Instance.drawActivityAward.Count; ++i)
        {
            if (Instance.drawActivityAward[i] == null)
            {
                // There must be at least as many unpositioned items as empty slots, or
                // noPositionList[0] throws.
                Instance.drawActivityAward[i] = noPositionList[0];
                noPositionList.RemoveAt(0);
            }
        }
    }

    /// <summary>
    /// Shuffles in place by swapping each index i with a random index from 0 to Count-1.
    /// </summary>
    private void RandomAwards(List<DrawActivityAwardData> source)
    {
        System.Random random = new System.Random();
        int randomId = 0;
        for (int i = 0; i < source.Count; ++i)
        {
            randomId = random.Next(0, source.Count);
            if (randomId != i)
            {
                DrawActivityAwardData tempData = source[i];
                source[i] = source[randomId];
                source[randomId] = tempData;
            }
        }
    }
    /// <summary>
    /// Orders heroes by battleNum descending: the larger battleNum returns -1 and sorts first, and
    /// equal values return 0.
    /// </summary>
    public int CompareFunc(UserHeroData a, UserHeroData b)
    {
        if (a.battleNum < b.battleNum)
        {
            return 1;
        }
        else if (a.battleNum > b.battleNum)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Stores the achievement and starts a five-second popup; null or an id of 0 returns before any
    /// popup.
    /// </summary>
    public void callStartCoroutine(UserAchievementData data)
    {
        userAchieveData = data;
        if (userAchieveData == null || userAchieveData.id == 0)
        {
            return ;
        }
        CoroutineUtil.Instance.StartCoroutine(flyAchieveNewPopup(5f));
    }

    /// <summary>
    /// Opens the popup with the stored achievement, waits t seconds, then closes whatever
    /// AchieveNewPopupUI is open at that time.
    /// </summary>
    public IEnumerator flyAchieveNewPopup(float t)
    {
        UIManager.OpenWith<AchieveNewPopupUI, UserAchievementData>(userAchieveData);
        yield return new WaitForSeconds(t);
        UIManager.Close<AchieveNewPopupUI>();
    }

    /// <summary>
    /// Resets the informPopOpened preference to 0 when the last login was not today.
    /// </summary>
    public void UpdateInformPopupStatus()
    {
        if (!TimeUtil.IsSameDay(Instance.user.loginTime))
        {
            PlayerPrefs.SetInt("informPopOpened", 0);
        }
    }

    //**********NEWBIE GUIDE**********

    public void PlayNewbieGuide(int id)
    {
        // Each guide id runs once: it is recorded in userExtend as a string and reported to the
        // server with RpcUserbuildopen(id, 2).
        if(!Instance.userExtend.isHavedNewbieId(id.ToString()))
        {
            GuideManager.StartGuide(id);
            UIEventCenter.DispatchEvent("kael_stop", null);

            Instance.userExtend.SetHavedNewbieId(id.ToString());
            (new RpcUserbuildopen(id, 2)).GetRequest();
        }
    }

    //**********NEWBIE GUIDE END**********

    //$mining
    public List<MineData> GetMineDataByQuality(int quality)
    {
        // Returns a new list of the mine sites with this quality, empty when none match.
        List<MineData> datas = new List<MineData>();
        foreach(MineData data in mineSites)
        {
            if (data.quality == quality)
                datas.Add(data);
        }
        return datas;
    }

    /// <summary>
    /// Claims every site with this id for the player, stamping the current time and the hero
    /// string.
    /// </summary>
    public void UpdateMineByWin(int mineId, string heros)
    {
        foreach (MineData mine in mineSites)
        {
            if (mine.id == mineId)
            {
                mine.mineUserId = user.id;
                mine.startTime = TimeUtil.GetNowInt();
                mine.hero = heros;
            }
        }
    }

    /// <summary>
    /// Splits the comma-separated hero field of each mine the player holds, so "3,7" adds "3" and
    /// "7". A held mine with a null hero field throws.
    /// </summary>
    public void UpdateMineHero()
    {
        currentMineHero.Clear();
        foreach (MineData mine in mineSites)
        {
            if (mine.mineUserId == user.id)
            {
                string[] heroArray = mine.hero.Split(',');
                List<string> list = new List<string>(heroArray);
                currentMineHero.AddRange(list);
            }
        }
    }

    public List<MineData> GetCurrentMines()
    {
        List<MineData> mines = new List<MineData>();
        foreach (MineData mine in mineSites)
        {
            if (mine.mineUserId == user.id)
            {
                mines.Add(mine);
            }
        }
        return mines;
    }

    /// <summary>
    /// Compares strings exactly, so "07" does not match 7; the scan continues after a match.
    /// </summary>
    public bool isHavedMineHero(int heroId)
    {
        bool isHave = false;
        foreach (string item in currentMineHero)
        {
            if (item.CompareTo(heroId.ToString()) == 0)
            {
                isHave = true;
            }
        }
        return isHave;
    }

    public MineData getMineById(int mineId)
    {
        foreach (MineData data in mineSites)
        {
            if (data.id == mineId)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first site whose userId is 0, or null when there is none.
    /// </summary>
    public MineData getEnableMine()
    {
        foreach (MineData data in mineSites)
        {
            if (data.userId == 0)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Counts arena entries whose playId is not the string "0".
    /// </summary>
    public int GetHonorArenaEnemyNum()
    {
        int num = 0;
        foreach (UserArenaData item in userArenaList)
        {
            if (item.playId != "0") num++;
        }
        return num;
    }
}
