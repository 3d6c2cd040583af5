/*
 * Runs a single battle from start to teardown. The static Begin coroutine builds a "Fight" object,
 * stores the mode-specific info and enemy profile, and hands off to InitData (or InitGuide for the
 * tutorial). Loading then proceeds in stages: terrain, enemy actors, attacker actors, and finally
 * the map joins both sides. Between waves, OnStart and OnFinish drive progress through the shared
 * mapCount counter, capped by MAX_FIGHTNUM. onFightEnd sends the mode's result RPC and shows a
 * result UI, and OpenBeforeUI or EndGuideBattle destroy the battle and restore the menus.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleMain : MonoBehaviour
{
	//全局变量
	public static BattleMain Instance;
	/// <summary>
	/// Prefab instance created in Awake as a child of this object; CloseBeforeClean destroys it
	/// along with the terrain.
	/// </summary>
	private GameObject battleStart;

	//基本数值
	public static int MAX_FIGHTNUM = 3;//一次战斗的配怪数
	public int modeId = UserFormationDataBase.TYPE_TOLLGATE;//模式类型
	public int boxnum;
	/// <summary>
	/// Set to true once onFightEnd starts.
	/// </summary>
	public bool clearFlag = false;//清理标记
	/// <summary>
	/// Drained by awardBoxHandler; a call with id 0 flies and removes every box.
	/// </summary>
	public List<FightAwardBox> boxList = new List<FightAwardBox>();//记录宝箱
	static Predicate<UserHeroData> pl;
	
	//基础数据
	public Profile enemy = null;
	/// <summary>
	/// Terrain folder and prefab prefix used by loadTerrain; Begin sets it from the info or to a
	/// fixed name per mode.
	/// </summary>
	public string specbackImg = string.Empty;
	public string ShopGoto = string.Empty;
	public HudMgr hud;
	public GameObject mCamera;
	/// <summary>
	/// Filled by onFightEnd only when report recording is on, then sent with the colosseum, GVG and
	/// mine result RPCs.
	/// </summary>
	public string clientJsonData = string.Empty;
	
	public ChallengeInfoData campaignInfo;
	public UserHuarongdaoData huarongInfo;
	public MineEnemyData mineInfo;
	public UserArenaData honorArenaInfo;
	public ColosseumListData arenaInfo;
	public UnionGvgData uniongvgInfo;
	public BattleReportData reportInfo;
	
	/// <summary>
	/// Only the mode-specific info field matching the object passed to Begin is set; the others
	/// stay null.
	/// </summary>
	public int boxStartId = 0;
	public UserFormationData formationDat;
	
	public List<SkillActionInfoData> ownTalent;
	public List<SkillActionInfoData> enemyTalent;
	
	/// <summary>
	/// Boss HP given to Begin; onFightEnd subtracts the boss's remaining life from it to get the
	/// damage dealt.
	/// </summary>
	public float bossHp;
	public GameObject terrain;
	/// <summary>
	/// Zero-based index of the current wave. It picks terrain variant mapCount + 1 and NPCs whose
	/// stage equals mapCount + 1.
	/// </summary>
	public int mapCount = 0;
	
	//战斗人员
	public ArrayList AttackList;
	public ArrayList EnemyList;
	
	public int fivekillnum;
	
	//死亡角色隐藏
	public List<GameObject> dieList = new List<GameObject>();
	public List<skillFx> battleSkills = new List<skillFx>();
	
	//引导战斗
	public bool ISGUIDE;
	public GuideHeroInfo guideInfo = null;
	
	/// <summary>
	/// Once set by onFightEnd, later OnStart calls return at once.
	/// </summary>
	private bool timeOut = false;
	
	/// <summary>
	/// Entry point, run as a coroutine. It clears resources and open UI and waits one frame. It
	/// then creates the battle object; AddComponent runs Awake, which sets Instance. The branch
	/// chain matches info by runtime type. A ChallengeInfoData sets no enemy, so InitData gives the
	/// enemy an empty talent list. A GuideHeroInfo sets ISGUIDE and takes the guide path instead of
	/// InitData.
	/// </summary>
	public static IEnumerator Begin(int functype, object info, float bosshp = 0)
	{
		if(PopTipUI.instance) UIManager.Close<PopTipUI>();//关闭Npc对话
		
		//预先清理
		ResMgr.Instance.ClearAll();
		UIManager.CloseAll(true, false);
		
		yield return new WaitForEndOfFrame();
		
		GameObject go = new GameObject("Fight");
		BattleMain fight = go.AddComponent<BattleMain>();
		fight.bossHp = bosshp;

		if (info is ChallengeInfoData)
		{
			fight.campaignInfo = info as ChallengeInfoData;
			fight.specbackImg = fight.campaignInfo.background;
		}
		else if (info is UserHuarongdaoData)
		{
			fight.huarongInfo = info as UserHuarongdaoData;
			fight.enemy = fight.huarongInfo.getEnemyInfo();
			fight.specbackImg = fight.huarongInfo.getInfo().background;
		}
		else if (info is ColosseumListData)
		{
			fight.arenaInfo = info as ColosseumListData;
			fight.enemy = fight.arenaInfo.getEnemyInfo();
			fight.specbackImg = "juedouchang";
		}
		else if (info is UnionGvgData)
		{
			fight.uniongvgInfo = info as UnionGvgData;
			fight.enemy = fight.uniongvgInfo.getEnemyInfo();
			fight.specbackImg = "qianlizoudanqi";
		}
		else if (info is BattleReportData)
		{
			fight.reportInfo = info as BattleReportData;
			fight.enemy = fight.reportInfo.getEnemyInfo();
			fight.specbackImg = "juedouchang";
		}
		else if (info is GuideHeroInfo)
		{
			fight.ISGUIDE = true;
			fight.guideInfo = info as GuideHeroInfo;
			fight.specbackImg = fight.guideInfo.specbackImg;
		}
		else if (info is MineEnemyData)
		{
			fight.mineInfo = info as MineEnemyData;
			fight.enemy = fight.mineInfo.getEnemyInfo();
			fight.specbackImg = "juedouchang";
		}
		else if (info is UserArenaData)
		{
			fight.honorArenaInfo = info as UserArenaData;
			fight.enemy = fight.honorArenaInfo.getEnemyInfo();
			fight.specbackImg = "juedouchang";
		}
		
		if (info is GuideHeroInfo)
		{
			fight.InitGuide();
		}
		else
		{
			fight.InitData(functype);
		}
	}
	
	public void InitData(int functype)
	{
		// modeId must be assigned before IsPVP is called below, because IsPVP reads it.
		modeId = functype;//模式类型
		
		// PvP, report playback, summoner, union boss, defeat-demon and world boss fights have a
		// single wave; every other mode has three.
		if (IsPVP() || modeId == UserFormationData.TYPE_FIHGTREPORT || modeId == UserFormationDataBase.TYPE_SUMMONER || 
			modeId == UserFormationDataBase.TYPE_UNION_BOSS || modeId == UserFormationDataBase.TYPE_DEFEAT_DEMON || modeId == UserFormationDataBase.TYPE_WORLDBOSS)
		{
			MAX_FIGHTNUM = 1;
		}
		else
		{
			MAX_FIGHTNUM = 3;
		}
		
		// Report playback takes the player's talents from the recorded user. Other modes read the
		// saved formation for this mode and the talent page it points at.
		if (modeId == UserFormationData.TYPE_FIHGTREPORT)
		{
			ownTalent = reportInfo.getUserInfo().getTalentAction(0);
		}
		else
		{
			formationDat = Profile.Instance.GetFormationByType(modeId);
			ownTalent = Profile.Instance.getTalentAction(formationDat.talentPageId);
		}
		
		enemyTalent = (enemy != null) ?  enemy.getTalentAction(0) : new List<SkillActionInfoData>();
		
		StartCoroutine(loadFightResAsSync());
	}
	
	/// <summary>
	/// Staged loader; each step updates the loading bar (1, 3, 4, 5 of 5) and yields a frame. When
	/// newAl is given, attacker creation is skipped and newAl joins the map instead. InitData calls
	/// it without an argument, so attackers are always built on that path.
	/// </summary>
	IEnumerator loadFightResAsSync(ArrayList newAl = null)
	{
		UIManager.Open<LoadingUI>();
		setLoadingProgressBar(1.0f, 5.0f);
		
		yield return new WaitForEndOfFrame();
		
		// The fight UI, battle camera and damage-number HUD are set up only once; later loads
		// reuse them.
		if (fightUI.instance == null)
		{
			UIManager.Open<fightUI>();
			mCamera = GameObject.Find("Main Camera");
			hud = fightUI.instance.hud.gameObject.AddComponent<HudMgr>();
			hud.atlas = (Resources.Load("atlas/numberAtlas", typeof(GameObject)) as GameObject).GetComponent<UIAtlas>();
		}
		
		dataCache.Instance.ReportClean();
		// Colosseum, GVG and mine fights record a report, which onFightEnd packs into
		// clientJsonData. Report mode instead parses the stored client data into a
		// PlaybackManager, and the result decides whether playback is used.
		if (modeId == UserFormationDataBase.TYPE_COLOSSEUM_ATTACK || modeId == UserFormationDataBase.TYPE_GVG_ATTACK || modeId == UserFormationDataBase.TYPE_MINE)
		{
			dataCache.Instance.isRecordReport = true;
			GameObject go = new GameObject("PlaybackManager");
			go.AddComponent<PlaybackManager>();
		}
		if (modeId == UserFormationData.TYPE_FIHGTREPORT)
		{
			GameObject go = new GameObject("PlaybackManager");
			go.AddComponent<PlaybackManager>();
			bool useReport = PlaybackManager.instance.Parse(reportInfo.clientData);
			dataCache.Instance.isPlaybackReport = useReport;
			dataCache.Instance.isPlaybackReport1 = false;
		}
		
		// Must come before actor creation; loadTerrain leaves the map inactive until
		// LoadOverCallBack enables it.
		loadTerrain();//开始清理Terrain和加载Terrain
		
		setLoadingProgressBar(3.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		CreateEnemyActors();
		
		setLoadingProgressBar(4.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		if (newAl == null)
		{
			CreateAttackActors();
		}
	
		setLoadingProgressBar(5.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		StartCoroutine(LoadOverCallBack(newAl));
	}
	
	IEnumerator LoadOverCallBack(ArrayList newAl = null)
	{
		UIManager.Close<LoadingUI>();
		// The terrain was instantiated inactive, so it is only shown once all actors exist and the
		// loading UI is closed.
		terrain.SetActive(true);
		
		yield return new WaitForEndOfFrame();
		
		if (newAl == null)
		{
			terrain.GetComponent<map>().joinActors(AttackList, EnemyList);
		}
		else
		{
			terrain.GetComponent<map>().joinActors(newAl, EnemyList);//通知Terrain加入Players
		}
	}
	
	
	/// <summary>
	/// Tutorial battle: mode 0 with two waves. Its teams come from guideInfo instead of formations.
	/// </summary>
	public void InitGuide()
	{
		modeId = 0;
		MAX_FIGHTNUM = 2;
		StartCoroutine(SetUpGuideFight());
	}
	
	/// <summary>
	/// Applies only when a summoner fight is lost. The current group's heroes go through
	/// SaveKaelHero, which marks them dead and saves, and then the group is removed.
	/// </summary>
	private void summonOut(bool win)
	{
		if (modeId == UserFormationDataBase.TYPE_SUMMONER && !win)
		{
			UserSummonerRiftData summoner = Profile.Instance.userSummoner;
			
			if (summoner.GetKaelDataByGroup() != null)
			{
				SaveKaelHero(summoner.GetKaelDataByGroup().brotherIds);
				summoner.RemoveKaelGroup(null);
			}
		}
	}
	
	/// <summary>
	/// Tutorial teardown: clears the flag, cleans actors and terrain, destroys the battle and frees
	/// assets, without reopening menus.
	/// </summary>
	public IEnumerator EndGuideBattle()
	{
		Profile.Instance.isGuideBattle = false;
		
		CloseBeforeClean();
		yield return new WaitForEndOfFrame();
		
		Destroy(this.gameObject);
		Resources.UnloadUnusedAssets();
    	GC.Collect();
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// Shared teardown. Queued dead actors are destroyed first. The map is flagged as cleaning
	/// before it is destroyed immediately, then cached fight objects, the report and both actor
	/// lists are cleared.
	/// </summary>
	private void CloseBeforeClean()
	{
		// 先销毁死掉了的名字
		foreach(GameObject go in dieList)
		{
			if (go != null)
			{
				Destroy(go);
			}
		}
		dieList.Clear();
		
		if (terrain != null)
		{
			terrain.GetComponent<map>().isClean = true;
			DestroyImmediate(terrain);
			Destroy(battleStart);
			terrain = null;
		}
		
		dataCache.Instance.fightObjClear();
		dataCache.Instance.ReportClean();
		AttackList.Clear();
		EnemyList.Clear();
	}
	
	/// <summary>
	/// Leaves the battle and restores the menus. The UI camera stays off until the end, so the
	/// teardown frames are not rendered. summonOut runs first so that a summoner loss is saved
	/// before the lists are cleared.
	/// </summary>
	public IEnumerator OpenBeforeUI(bool replay = false, bool win = false)
	{
		if (dataCache.Instance.isPlaybackReport1)
		{
			string playbackStr = dataCache.Instance.fightReport.Substring(0, dataCache.Instance.fightReport.Length - 1);
			playbackStr = "[" + playbackStr + "]";
		}
		
		summonOut(win);
		UIManager.RootCamera.enabled = false;
		
		CloseBeforeClean();
		yield return new WaitForEndOfFrame();
		
		Destroy(this.gameObject);
		UIManager.CloseAll(true, true);
		UIManager.UIBaseList.Remove(GuideTalk.instance);
		
		Resources.UnloadUnusedAssets();
    	GC.Collect();
		yield return new WaitForEndOfFrame();
		
		// Campaign fights reopen the previous UI. On replay the campaign detail opens again for
		// the same stage, and a non-empty ShopGoto opens the shop popup a frame later.
		if (modeId == UserFormationDataBase.TYPE_TOLLGATE)
		{
			if(replay)
			{
				UIManager.ReOpenAll();
				yield return new WaitForEndOfFrame();
				UIManager.Open<CampaignDetailUI>().InitData(campaignInfo);
			}
			else
			{
				UIManager.ReOpenAll();
			}
			
			if (ShopGoto != string.Empty)
			{
				yield return new WaitForEndOfFrame();
				UIManager.Open<ShopShowPopup>().refresh(ShopGoto);
			}
		}
		else
		{
			UIManager.ReOpenAll();
		}
		
		yield return new WaitForEndOfFrame();
		UIManager.RootCamera.enabled = true;
	}

	/// <summary>
	/// Modes that fight another player's saved heroes; CreateEnemyActors builds their enemies from
	/// the enemy profile.
	/// </summary>
	public bool IsPVP()
	{
		return modeId == UserFormationDataBase.TYPE_HUARONGDAO ||
			modeId == UserFormationDataBase.TYPE_COLOSSEUM_ATTACK || 
			modeId == UserFormationDataBase.TYPE_GVG_ATTACK || 
			modeId == UserFormationDataBase.TYPE_MINE ||
			modeId == UserFormationDataBase.TYPE_HONORARENA;
	}

	void Awake()
	{
		Instance = this;
		
		// Parents the battle under the main game object and instantiates the battle info prefab as
		// its child.
		transform.parent = MainGame.instance.transform;
		iTween.Init(gameObject);
		
		battleStart = Instantiate(Resources.Load("UI/BattleInfo")) as GameObject;
		battleStart.gameObject.SetActive(true);
		battleStart.transform.parent = transform;
	}
	
	/// <summary>
	/// Flies and removes boxes matching boxId, or all boxes when boxId is 0. Removing at index i
	/// shifts the list, so i is decremented to revisit that slot. For example, with boxes [A,B] and
	/// id 0, A is removed at i=0, i goes back to 0, and B is handled next. A null entry ends the
	/// loop early.
	/// </summary>
	public void awardBoxHandler(int boxId = 0)
	{
		for (int i = 0; i < boxList.Count; i++)
		{
			FightAwardBox item = boxList[i];
			if (item == null)
				return;
				
			if (boxId == 0 || item.boxId == boxId)
			{
				item.flyHandler();
				boxList.Remove(item);
				--i;
			}
		}
	}
	
	//根据场景物体的坐标，求对应ui镜头下 ui坐标
	public static Vector3 GetUIPosition(Vector3 pos)
	{
		if (UIManager.RootCamera == null)
		{
			return Vector3.zero;
		}
		
		if (Instance == null || Instance.mCamera == null)
		{
			return Vector3.zero;
		}
		
		Vector3 temp = Instance.mCamera.camera.WorldToScreenPoint(pos);
		Vector3 newp = UIManager.RootCamera.camera.ScreenToWorldPoint(temp);
		
		return newp;
	}
	
	/// <summary>
	/// Clears the static Instance, so GetUIPosition returns zero once the battle is gone.
	/// </summary>
	void OnDestroy()
	{
		guideInfo = null;
		enemy = null;
		
		AttackList.Clear();
		EnemyList.Clear();
		ParticleObjMgr.Instance.RemoveAllPool();
		ResMgr.Instance.ClearAll();
		terrain = null;
		mCamera = null;
		Instance = null;
	}
	
	/// <summary>
	/// Sends progress through the shared PosTarget object, with cur in x and max in y; (3, 5) means
	/// three fifths loaded.
	/// </summary>
	private void setLoadingProgressBar(float cur, float max)
	{
		dataCache.Instance.PosTarget.transform.position = new Vector3(cur, max, 0);
		UIEventCenter.DispatchEvent("loading_cast", dataCache.Instance.PosTarget);
	}
	
	/// <summary>
	/// Guide version of the staged loader: terrain, guide team, guide enemies, then the map joins
	/// them. GuideDirector is added before guide step 101 plays.
	/// </summary>
	IEnumerator SetUpGuideFight()//引导战斗
	{
		UIManager.Open<LoadingUI>();
		yield return new WaitForEndOfFrame();
		
		setLoadingProgressBar(1.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		
		if (fightUI.instance == null)
		{
			UIManager.Open<fightUI>();
			
			mCamera = GameObject.Find("Main Camera");
			hud = fightUI.instance.hud.gameObject.AddComponent<HudMgr>();
			hud.atlas = (Resources.Load("atlas/numberAtlas", typeof(GameObject)) as GameObject).GetComponent<UIAtlas>();
		}
		
		setLoadingProgressBar(2.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		loadTerrain();
		
		setLoadingProgressBar(3.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		SetUpGuideTeam();
		
		setLoadingProgressBar(4.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		SetUpGuideEnemy();
		
		setLoadingProgressBar(5.0f, 5.0f);
		yield return new WaitForEndOfFrame();
		terrain.SetActive(true);
		UIManager.Close<LoadingUI>();
		terrain.GetComponent<map>().joinActors(AttackList, EnemyList);
		terrain.AddComponent<GuideDirector>();
		
		StartCoroutine(GuideManager.PlayGuideStep(101, 1.0f));
	}
	
	/// <summary>
	/// Used between waves: loads the terrain for the new mapCount and builds that stage's enemies.
	/// </summary>
	private void CreateSurroundings()
	{
		loadTerrain();
		CreateEnemyActors();
	}
	
	private void terrainClean()
	{
		if (terrain != null)
		{
			DestroyImmediate(terrain);
			terrain = null;
		}
		
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Destroys any previous map first. Loads variant mapCount + 1; for example, "juedouchang" at
	/// mapCount 0 becomes terrain/juedouchang/juedouchang1. The map is kept inactive and renamed
	/// "terrain".
	/// </summary>
	private void loadTerrain()
	{
		terrainClean();
		
		terrain = Instantiate(Assets.Load("terrain/" + specbackImg + "/" + specbackImg + (mapCount + 1), typeof(UnityEngine.Object), "terrain" + specbackImg + (mapCount + 1)),
							  new Vector3(0, 0, 200), Quaternion.identity) as GameObject;
		terrain.SetActive(false);
		terrain.AddComponent<map>();
		terrain.name = "terrain";
	}
	
	private void CreateAttackActors()
	{
		AttackList = new ArrayList();
		
		if (modeId == UserFormationDataBase.TYPE_SUMMONER)
		{
			// Summoner and report heroes are sorted with the formation order before spawning;
			// List.Sort reorders the source list in place.
			List<UserHeroData> temp = Profile.Instance.userSummoner.GetHerosByGroup();
			temp.Sort(UserFormationData.HeroFormationSort);
			
			AttackList = generActorByHero(temp);
		}
		else if (modeId == UserFormationData.TYPE_FIHGTREPORT)
		{
			List<UserHeroData> temp = reportInfo.getUserInfo().userHero;
			temp.Sort(UserFormationData.HeroFormationSort);
			AttackList = generActorByHero(temp);
		}
		else
		{
			if (modeId == UserFormationDataBase.TYPE_TOLLGATE)
			{
				List<UserHeroData> temp = formationDat.Getheros;
				AttackList = generActorByHero(temp);
				
				// Random.Range with ints excludes the upper bound, so the index stays within
				// 0..Count-1; an empty formation would throw here.
				campaignInfo.showDialogueHeroId = temp[UnityEngine.Random.Range(0, temp.Count)].id;
			}
			else
			{
				AttackList = generActorByHero(formationDat.Getheros);
			}
		}
		
		// The fight UI hero panel is filled only for the first wave.
		if (fightUI.instance && mapCount == 0)
		{
			fightUI.instance.refresh(AttackList);
		}
	}
	
	private void SetUpGuideTeam()//设置引导战斗用的角色
	{
		AttackList = new ArrayList();
		
		foreach (UserHeroData item in guideInfo.heros)
		{
			AttackList.Add(CreateOneActor(item.GetheroInfo().res, item, 0));
		}
		
		if (fightUI.instance && mapCount == 0)
		{
			fightUI.instance.refreshGuide(AttackList);
		}
	}
	
	private void CreateEnemyActors()
	{
		EnemyList = new ArrayList();
		
		if (IsPVP())
		{
			if (modeId == UserFormationDataBase.TYPE_HUARONGDAO)
			{
				// Huarongdao enemies with no remaining huarongdaoHp are left out, so a partly
				// beaten team returns with fewer members.
				EnemyList = generActorByHero(enemy.userHero.FindAll(delegate(UserHeroData item) {
					return item.huarongdaoHp > 0;
				}), 1);
			}
			else
			{
				EnemyList = generActorByHero(enemy.userHero, 1);
			}
		}
		else if (modeId == UserFormationData.TYPE_FIHGTREPORT)
		{
			EnemyList = generActorByHero(enemy.userHero, 1);
		}
		else
		{
			if (modeId == UserFormationDataBase.TYPE_SUMMONER)
			{
				// Summoner enemies are the current enemy group's brother ids, matched to the
				// campaign's NPC entries by id. Each match spawns one actor in group 1.
				List<int> brothers = Profile.Instance.userSummoner.GetKaelData(Profile.Instance.userSummoner.currentEnemyGroup, 0, true).brotherIds;
				List<ChallengeNpcInfoData> temp = campaignInfo.GetChallengeNPCs();

				for (int i = 0; i < brothers.Count; i++)
				{
					ChallengeNpcInfoData value = temp.Find(delegate(ChallengeNpcInfoData item) {
						return item.id == brothers[i];
					});
					EnemyList.Add(CreateOneActor(value.image, value, 1));
				}
			}
			else if(campaignInfo != null)
			{
				List<ChallengeNpcInfoData> list = campaignInfo.GetChallengeNPCs();
				// Campaign-style modes spawn only the NPCs whose stage equals the current wave,
				// mapCount + 1. With no campaignInfo, EnemyList stays empty.
				EnemyList = generActorByNpc(list, 1);
			}
		}
	}
	
    private void SetUpGuideEnemy()
    {
        EnemyList = new ArrayList();	
		
		foreach (UserHeroData item in guideInfo.enemys)
		{
			EnemyList.Add(CreateOneActor(item.GetheroInfo().res, item, 1));
		}
	}
	
    /// <summary>
    /// Single-enemy setup used for the guide battle's follow-up wave in OnFinish.
    /// </summary>
    private void SetUpDalong()
    {
        EnemyList = new ArrayList();
		
		ChallengeNpcInfoData hero = StaticData.Instance.getNpcDataById(40110411);//进入主城随机获得的npc 大娘
		EnemyList.Add(CreateOneActor("jinfenghuang", hero, 1));
	}

    /// <summary>
    /// Keeps only NPCs for stage mapCount + 1; at mapCount 1, only stage-2 NPCs are spawned.
    /// </summary>
    private ArrayList generActorByNpc(List<ChallengeNpcInfoData> list, int groupflag)//战斗角色生成
	{
		ArrayList al = new ArrayList();
		
		foreach (ChallengeNpcInfoData item in list)
		{
			if (item.stage == (mapCount + 1))
			{
				al.Add(CreateOneActor(item.image, item, groupflag));
			}
		}
		
		return al;
	}
	
	private ArrayList generActorByHero(List<UserHeroData> list, int groupflag = 0)//战斗角色生成
	{
		ArrayList al = new ArrayList();
		
		foreach (UserHeroData hero in list)
		{
			al.Add(CreateOneActor(hero.GetheroInfo().res, hero, groupflag));
		}
		
		return al;
	}
	
	/// <summary>
	/// Loads the actor prefab from Actors/res/res, instantiates it and adds the player component
	/// that CreateOneActor configures.
	/// </summary>
	private GameObject generActorsobj(string res)
	{
		UnityEngine.Object assetT = Assets.Load("Actors/" + res + "/" + res, typeof(UnityEngine.Object), "actor" + res);
        GameObject objT = Instantiate(assetT) as GameObject;
		objT.AddComponent<player>();	
		
		return objT;
	}
	
	/// <summary>
	/// Group 0 is the player's side and faces direction 1; any other group faces -1. Values that
	/// are neither hero nor NPC data leave the player with only its init state.
	/// </summary>
	private GameObject CreateOneActor(string resource, object value, int group)//动态角色生成
	{
        GameObject objT = generActorsobj(resource);
		player pla = objT.GetComponent<player>();	
		pla.init(true);
		
		if (value is UserHeroData)
		{
			pla.setValues(value as UserHeroData);
		}
		else if (value is ChallengeNpcInfoData)
		{
			pla.setValues(value as ChallengeNpcInfoData);
		}

		pla.group = group;
		pla.direction = group == 0 ? 1 : -1;
		return objT;
	}
	
	IEnumerator CreateOneActor1(string resource, object value, int group)//动态角色生成
	{
        GameObject objT = generActorsobj(resource);
		player pla = objT.GetComponent<player>();	
		pla.init(true);
		
		if (value is UserHeroData)
		{
			pla.setValues(value as UserHeroData);
		}
		else if (value is ChallengeNpcInfoData)
		{
			pla.setValues(value as ChallengeNpcInfoData);
		}

		pla.group = group;
		pla.direction = group == 0 ? 1 : -1;
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Called when a wave ends. A win advances mapCount. If mapCount is still below MAX_FIGHTNUM,
	/// the next wave starts, either directly in auto mode or through a prompt. Otherwise the fight
	/// ends as a win: with three waves, the third win makes mapCount 3 and ends the fight. A loss
	/// always ends the fight.
	/// </summary>
	public void OnStart(bool win)//战斗开始
	{
		if (timeOut)
			return;
		
		if (win)//设置击杀总数
		{
			++mapCount;
			if (mapCount < MAX_FIGHTNUM)
			{
				if (fightUI.instance.autoFlag)
				{
					fightUI.instance.showNextBattle();
				}
				else
				{
					fightUI.instance.preNextUI(win);//一个小战斗困难
				}
			}
			else
			{
				if (terrain != null)
				{
					terrain.GetComponent<map>().stopMusic();
				}
				
				DelayPlaySound.playSoundNow(6);
				StartCoroutine(onFightEnd(true));
			}
		}
		else
		{
			if (terrain != null)
			{
				terrain.GetComponent<map>().stopMusic();
			}
			StartCoroutine(onFightEnd(false));
		}
	}
	
	/// <summary>
	/// Restores normal time, with a fixed step of one over the target frame rate (30 fps gives
	/// about 0.033 s). It then packs any recorded report, sends the result RPC for the mode and
	/// opens the matching result UI.
	/// </summary>
	public IEnumerator onFightEnd(bool win, bool timeout = false)
	{
		Time.timeScale = 1f;
		Time.fixedDeltaTime = 1f / Application.targetFrameRate;
		if (terrain != null)
		{
			terrain.GetComponent<map>().stopMusic();
		}

		#region 战报
		if (dataCache.Instance.isRecordReport)
		{
			string datafight = string.Empty;
			string datatimespeed = string.Empty;
			// Each record drops its last character and is wrapped in brackets; a record "a,b,"
			// becomes "[a,b]", and an empty one becomes "[]".
			if (dataCache.Instance.fightCountRecord.Length > 0)
				datafight = dataCache.Instance.fightCountRecord.Substring(0, dataCache.Instance.fightCountRecord.Length - 1);

			datafight = "[" + datafight + "]";
			if (dataCache.Instance.changeSpeedRecord.Length > 0)
				datatimespeed = dataCache.Instance.changeSpeedRecord.Substring(0, dataCache.Instance.changeSpeedRecord.Length - 1);

			datatimespeed = "[" + datatimespeed + "]";
			string useReport = "[{\"UseReport\": \"True\"}]";
			// The final payload is a three-element JSON array: fight records, speed changes, and a
			// UseReport marker.
			clientJsonData = "[" + datafight + ", " + datatimespeed + ", " + useReport + "]";
		}
		#endregion

		timeOut = timeout;
		clearFlag = true;
		float bossleftnum = 0f;
		
		awardBoxHandler();
		
		CampaignrewardReturnBase rewardInfo = null;
		// Only a campaign win replaces this default score, using the attackers' state.
		int score = 3;
		if (modeId == UserFormationDataBase.TYPE_TOLLGATE)
		{
			if (win)
			{
				score = Profile.Instance.userCampaign.generFightScore(AttackList);
				
				if(Profile.Instance.userExtend.isInGuide()) Profile.newHandStep = 1216;
				RpcCampaignreward rpc = new RpcCampaignreward(campaignInfo, (win ? 1 : 0) , score, Instance.fivekillnum);
				
				yield return StartCoroutine(rpc.execute());
				
				rewardInfo = rpc.getInfoData;
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_HUARONGDAO)
		{
			if (win)
			{
				addEndPowerLife();
			}
			yield return StartCoroutine(new RpcHuarongdaofight(win, huarongInfo, AttackList, EnemyList, timeout).execute());
		}
		else if (modeId == UserFormationDataBase.TYPE_COLOSSEUM_ATTACK)
		{
			yield return StartCoroutine(new RpcColosseumfight(win, arenaInfo, clientJsonData).execute());
		}
		else if (modeId == UserFormationDataBase.TYPE_TRAINING_1 ||
				 modeId == UserFormationDataBase.TYPE_TRAINING_2 ||
				 modeId == UserFormationDataBase.TYPE_TRAINING_3)
		{
			RpcTrainingreward rpcReward = new RpcTrainingreward(campaignInfo.id, (win ? 1 : 0));
			
			if (win)
			{
				yield return StartCoroutine(rpcReward.execute());
				rewardInfo = new CampaignrewardReturnBase();
				rewardInfo.energy = rpcReward.getInfoData.energy;
				rewardInfo.expt = rpcReward.getInfoData.expt;
				rewardInfo.exph = rpcReward.getInfoData.exph;
				rewardInfo.reward = rpcReward.getInfoData.reward;
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_CAVE)
		{
			RpcCavereward rpcReward = new RpcCavereward(campaignInfo.id, (win ? 1 : 0));
			
			if (win)
			{
				Profile.Instance.updateAchieveNum(41, 1);//副本成就
				yield return StartCoroutine(rpcReward.execute());
				rewardInfo = new CampaignrewardReturnBase();
				rewardInfo.energy = rpcReward.getInfoData.energy;
				rewardInfo.expt = rpcReward.getInfoData.expt;
				rewardInfo.exph = rpcReward.getInfoData.exph;
				rewardInfo.reward = rpcReward.getInfoData.reward;
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_GVG_ATTACK)
		{
			yield return StartCoroutine(new RpcUniongvgfight(uniongvgInfo.userId, (win ? 1 : 0), clientJsonData).execute());
			
			if (win)
			{
				uniongvgInfo.hp--;
			}
			Profile.Instance.userUnion.getChaosgvgInfo().fightTimes--;
			yield return new WaitForEndOfFrame();
			yield return StartCoroutine(new RpcUniongvginfo().execute());
		}
		else if (modeId == UserFormationDataBase.TYPE_UNION_BOSS)
		{
			// Damage sent to the server is at least 1. For example, bossHp 1000 and a remaining
			// life of 250.7 give 749. The result UI below uses a floor of 0 instead.
			if (EnemyList[0] != null)
			{
				bossleftnum = (EnemyList[0] as GameObject).GetComponent<player>().life;
			}

			RpcUnionchallenge rpcReward = new RpcUnionchallenge(campaignInfo.id, Mathf.Max(1, (int)(bossHp - bossleftnum)) , win);
			yield return StartCoroutine(rpcReward.execute());

			rewardInfo = new CampaignrewardReturnBase();
			if (rpcReward.getInfoData != null)
			{
				if (rpcReward.getInfoData.item != null)
				{
					rewardInfo.reward = rpcReward.getInfoData.item;
				}
				
				if (rpcReward.getInfoData.unionItem != null)
				{
        			// Union items are appended to the item list set just above, so both arrive as
        			// one reward list.
        			rewardInfo.reward.AddRange(rpcReward.getInfoData.unionItem);
				}
				
				Profile.Instance.updateAchieveNum(20, 1);//联盟BOSS成就
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_SUMMONER)
		{
			UserSummonerRiftData summoner = Profile.Instance.userSummoner;
			
			// On a win, dead attackers lose their stored HP, are removed and are saved as dead,
			// and survivors store their remaining life. The beaten enemy group is then removed.
			if (win)
			{
				float life = 0;
				List<int> dieHeros = new List<int>();
				
				foreach (GameObject item in AttackList)
				{
					player p = item.GetComponent<player>();
					KaelData kael = summoner.GetKaelByHeroId(p.heroId, summoner.currentGroup);
					if (p.life <= 0)
					{
						kael.RemoveHP(p.heroId);
						summoner.RemoveKaelById(p.heroId);
						dieHeros.Add(p.heroId);
					}
					else
					{
						life += p.life;
						kael.AddHP(p.heroId, p.life);
					}
				}
				
				summoner.GetKaelDataByGroup().Life = life;
				
				if (dieHeros.Count > 0)
				{
					SaveKaelHero(dieHeros);
				}
				
				summoner.RemoveKaelGroup(summoner.GetKaelData(summoner.currentEnemyGroup, 0, true));
			}
			else
			{
				// On a loss, dead enemies are dropped from their group and survivors keep their
				// life. The player's group is saved as dead and removed.
				float life = 0;
				
				foreach (GameObject item in EnemyList)
				{
					player p = item.GetComponent<player>();
					KaelData kael = summoner.GetKaelByHeroId(p.heroId, summoner.currentEnemyGroup);
					if (p.life <= 0)
					{
						kael.RemoveHP(p.heroId);
						kael.brotherIds.Remove(p.heroId);
					}
					else
					{
						life += p.life;
						kael.AddHP(p.heroId, p.life);
					}
				}

				summoner.GetEnemyKaelDataByGroup().Life = life;
				SaveKaelHero(summoner.GetKaelDataByGroup().brotherIds);
				summoner.RemoveKaelGroup(null);
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_DEFEAT_DEMON)
		{
			if (win)
			{
				// Uses the first activity of type 1; the list must not be empty.
				int aID = Profile.Instance.userActivity.FindAll(delegate (ActivityCfgData item) {
					return item.type == 1;
				})[0].aId;//接收每天的需要setdata的ACTIVITY_TYPE_DEFEDEMON类型
			
				RpcActivitydefeatdemonfight rpcAward = new RpcActivitydefeatdemonfight(aID, Profile.Instance.magicFindData.findType);

				yield return StartCoroutine(rpcAward.execute());
				
				UIManager.Open<PopActivityAwardUI>().SetPopUI(string.Empty, rpcAward.items, rpcAward._awards2);				
				// A defeat-demon win shows its own award popup and returns here, skipping the
				// result UI below.
				yield break;
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_MINE)
		{
			int mineId = Profile.Instance.mineEnemyData.mine.id;
			int vsId = Profile.Instance.mineEnemyData.userInfo.userId;
			string mineReport = clientJsonData;
			int isWin = (win ? 1 : 0);
			
			string enemyHeroStr = Profile.Instance.mineEnemyData.getEnemyHeroIdStr();
			string myHeroStr = Profile.Instance.GetFormationByType(UserFormationDataBase.TYPE_MINE).getHeroStr();
			
			yield return StartCoroutine(new RpcMinefight(mineId, vsId, mineReport, isWin, myHeroStr, enemyHeroStr).execute());
			
			if (win)
			{
				// On a win, the mine is updated locally with the heroes used.
				Profile.Instance.UpdateMineByWin(mineId, myHeroStr);
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_HONORARENA)
		{
			UserArenaData arenaData = Profile.Instance.selectedArenaData;
			
			if (win)
			{
				yield return StartCoroutine(new RpcHonorarenafight(arenaData.tileX, arenaData.tileY, 1).execute());
			}
		}
		else if (modeId == UserFormationDataBase.TYPE_WORLDBOSS)
		{
			if (EnemyList[0] != null)
			{
				bossleftnum = (EnemyList[0] as GameObject).GetComponent<player>().life;
			}
			RpcWorldbosschallenge rpcReward = new RpcWorldbosschallenge(Mathf.Max(1, (int)(bossHp - bossleftnum)));
			yield return StartCoroutine(rpcReward.execute());
		}

		// The guide battle never shows a result screen; it continues with guide step 901.
		if (!ISGUIDE)
		{
			if (modeId == UserFormationData.TYPE_FIHGTREPORT)
			{
				yield return StartCoroutine(RecortResultPop.Begin(win));
			}
			else if (modeId == UserFormationDataBase.TYPE_UNION_BOSS)
			{
				yield return StartCoroutine(UnionBossResultUI.Begin(Mathf.Max(0, (int)(bossHp - bossleftnum)), rewardInfo, win));
			}
			else
			{
				if (!win)
				{
					yield return StartCoroutine(FightLoseResultUI.Begin(modeId, timeout));
				}
				else
				{
					yield return StartCoroutine(FightWinResultUI.Begin(modeId, rewardInfo, score));
				}
			}
		}
		else
		{
			StartCoroutine(GuideManager.PlayGuideStep(901, 1.0f));//如果是引导关，则播放引导第4部分
		}
	}
	 
	/// <summary>
	/// Marks the given heroes dead for 30, serializes the summoner's hero and tower data, and saves
	/// both through an RPC.
	/// </summary>
	public void SaveKaelHero(List<int> heros)
	{
		Profile.Instance.userSummoner.AddHeroesDeadTime(heros, 30);
		
		string heroes = Profile.Instance.userSummoner.TryHeroData();
		string towers = Profile.Instance.userSummoner.TryTowerData();
		
		StartCoroutine(SaveKaelData(towers, heroes));
	}
	
	private IEnumerator SaveKaelData(string towers = "", string heroes = "")
	{
		// Nothing is sent when both strings are empty.
		if (string.IsNullOrEmpty(towers) && string.IsNullOrEmpty(heroes)) yield break;
			
		yield return StartCoroutine(new RpcSummonerriftsave(towers, heroes).execute());
	}
	
	/// <summary>
	/// Rebuilds the next wave from the actors left in al. Status 4 actors go to dieList for
	/// destruction on teardown. Others are re-initialized from their hero data, and from the second
	/// wave on their life and power carry over. For example, 40 life left stays 40 instead of
	/// resetting to full.
	/// </summary>
	public void OnFinish(bool isWin, ArrayList al)
	{
		if (fightUI.instance)
		{
			fightUI.instance.resetNextData(mapCount);
		}

		ArrayList newal = new ArrayList();
		foreach (GameObject item in al)
		{
			player pla = item.GetComponent<player>();
			if(pla.status == 4) 
			{
				dieList.Add(item);
			}
			else
			{
				float life = pla.life;
				int power = pla.power;
				
				pla.init(true);
				pla.setValues(pla.hero);
				
				if (mapCount > 0)
				{
					pla.life = life;			
					pla.power = power;
				}
				
				newal.Add(item);
			}
		}
		
		// Normal battles load the new wave's terrain and stage enemies. The guide loads one enemy,
		// builds the director's data and plays step 801 after a wait.
		if (!ISGUIDE)
		{
			CreateSurroundings();
			
			terrain.SetActive(true);
			terrain.GetComponent<map>().joinActors(newal, EnemyList);
		}
		else
		{
			loadTerrain();
			terrain.SetActive(true);
			
			SetUpDalong();
			GuideDirector guider = terrain.AddComponent<GuideDirector>();
			terrain.GetComponent<map>().joinActors(newal, EnemyList);
			
			guider.GenerateDict();
			StartCoroutine(GuideManager.PlayGuideStepWait(801, 2.0f));
		}
	}
	
	/// <summary>
	/// Heals and recharges living attackers by their regen, capped at their maximums; 80 life with
	/// 30 regen and a 100 max gives 100. It marks each as leaving and, when move is set, moves them
	/// 600.
	/// </summary>
	public void addEndPowerLife(bool move = false)
	{
		foreach (GameObject item in AttackList)
		{
			player pla = item.GetComponent<player>();
			if (pla.status != 4)
			{
				pla.life = Mathf.Min(pla.life + pla.hpregen, pla.maxLife);
				pla.power = (int)Mathf.Min(pla.power + pla.energyregen, pla.maxPowwer);
				
				pla.isGetOut = true;
				
				if (move)
					pla.move(600, true, true);
			}
		}
	}
}
