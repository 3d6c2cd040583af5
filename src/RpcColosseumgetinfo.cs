/*
 * Applies server replies for the arena, hero, mail, mine, rune, ranking, invite-code and
 * server-list features to the client's shared state. Each class passes its request arguments to a
 * generated base class and often keeps the local objects it will change. Its resultHandler
 * override then writes the reply in getInfoData into the Profile.Instance singleton, charges or
 * refunds currency and items, and refreshes a panel only when that panel's static instance exists.
 * Most handlers call base.resultHandler last, but a few call it first and do their own work after
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;

public class RpcColosseumgetinfo : RpcColosseumgetinfoBase
{
	public RpcColosseumgetinfo()
	{
	}
	
	/// <summary>
	/// Rebuilds the duel list and duel log from the reply, loads the player's own duel record and
	/// sets the next allowed refresh time 60 units of TimeUtil.GetNowInt past now.
	/// </summary>
	public override void resultHandler()
	{
		//解析角斗场列表数据
		Profile.Instance.colosseumList = new List<ColosseumListData>();
		Profile.Instance.colosseumList = Data.CreateList<ColosseumListData>(getInfoData.vsList);
		
		//解析角斗场Log
		Profile.Instance.colossemLog = new List<UserColosseumLogData>();
		Profile.Instance.colossemLog = Data.CreateList<UserColosseumLogData>(getInfoData.log);	
		// Each log entry gets its list position as sid, so the first entry has sid 0, the next 1,
		// and so on.
		for(int i = 0; i < Profile.Instance.colossemLog.Count ; i++)
		{
			Profile.Instance.colossemLog[i].sid = i;
		}
		
		//解析我的角斗场数据
		Profile.Instance.userColosseum.SetData (getInfoData.userColosseum);
		Profile.Instance.userColosseum.refreshCDTimes();
		Profile.Instance.userColosseum.colosseumRpcTime = TimeUtil.GetNowInt () + 60;
		
		base.resultHandler();
	}
}

public class RpcColosseumgettop : RpcColosseumgettopBase
{
	public RpcColosseumgettop()
	{
	}
	
	public override void resultHandler()
	{
		base.resultHandler();
	}
}

public class RpcColosseumpaytimes : RpcColosseumpaytimesBase
{
	public RpcColosseumpaytimes()
	{
	}
	
	/// <summary>
	/// A paid reset charges the fixed ARENA_RESETCOST, sets the used challenges back to zero and
	/// counts one more purchase with its time.
	/// </summary>
	public override void resultHandler()
	{
		Profile.Instance.user.AddCash (-UserColosseumData.ARENA_RESETCOST);
		Profile.Instance.userColosseum.challengeTimes = 0;
		Profile.Instance.userColosseum.payTimes ++;
		Profile.Instance.userColosseum.payLastTime = TimeUtil.GetNowInt();
		
		//刷新UI
		if(ArenaPanel.instance)
		{
			ArenaPanel.instance.refresh(false);
		}
		base.resultHandler ();
	}
}

public class RpcGetconstinfo : RpcGetconstinfoBase
{
	public RpcGetconstinfo()
	{
	}
	
	/// <summary>
	/// A successful base read is saved to Raw/Local/Constinfo.bytes under Application.dataPath.
	/// </summary>
	public override void resultHandler()
	{
		try
		{
			base.resultHandler();
			// Any failure while the base handler reads the server bytes falls back to the bundled
			// gzip copy of Constinfo, and the base handler then runs on those bytes. A failure
			// while they are written is ignored. FileMode.Create overwrites an existing
			// Raw/Local/Constinfo.bytes.
			try
			{
				FileStream fs = new FileStream(Application.dataPath + "/Raw/Local/Constinfo.bytes", FileMode.Create);
				BinaryWriter write = new BinaryWriter(fs);
				write.Write(bytes);
				write.Close(); 
				fs.Close();
			} catch (System.Exception) {
			}
		} catch (System.Exception) {
			bytes = GZIP.Decode((Assets.Load("Local/Constinfo", typeof(TextAsset),"Constinfo") as TextAsset).bytes);
			base.resultHandler();
		}

	}
}

public class RpcGetserverlist : RpcGetserverlistBase
{
	public RpcGetserverlist(string opc)
		:base(opc)
	{
	}
	
	/// <summary>
	/// On iPhone and Android the server list is filtered by platform. Platform 0 is kept on both, 2
	/// only on Android and 1 only on iPhone. Other platforms take both lists from the reply
	/// unchanged.
	/// </summary>
	public override void resultHandler()
	{
		//混服情况下，重新解析
		if(Application.platform == RuntimePlatform.IPhonePlayer
		   || Application.platform == RuntimePlatform.Android)
		{
			List<ServerListData> allServers = Data.CreateList<ServerListData>(getInfoData.serverList);
			Profile.Instance.serverList.Clear();
			Profile.Instance.userServer.Clear();
			List<IdsData> allUserServer = Data.CreateList<IdsData>(getInfoData.userServer);
			foreach(ServerListData server in allServers)
			{
				//安卓服务器
				if(Application.platform == RuntimePlatform.Android)
				{
					if(server.platform == 0 || server.platform == 2)
					{
						Profile.Instance.serverList.Add(server);
					}
				}
				//ios服务器
				if(Application.platform == RuntimePlatform.IPhonePlayer)
				{
					if(server.platform == 0 || server.platform == 1)
					{
						Profile.Instance.serverList.Add(server);
					}
				}
			}
			
			// A player server id is kept only when its server survived the filter. On Android, an
			// id whose server has platform 1 is dropped.
			foreach(IdsData id in allUserServer)
			{
				ServerListData user_server_data = Profile.Instance.serverList.Find(delegate (ServerListData t) {
					return t.id == id.serverId;
				});
				if(user_server_data != null)
				{
					Profile.Instance.userServer.Add(id);
				}
			}
			allServers.Clear();
			allUserServer.Clear();
			
		}
		else
		{
			Profile.Instance.serverList = Data.CreateList<ServerListData>(getInfoData.serverList);
			Profile.Instance.userServer = Data.CreateList<IdsData>(getInfoData.userServer);
		}
		// The first server in the list becomes the default, so at least one server must be left
		// here. On an empty list the List indexer throws ArgumentOutOfRangeException.
		Global.SERVERDATA = Profile.Instance.serverList[0];
		Profile.Instance.userServer.Sort(CompareFunc);
		
		base.resultHandler();
	}
	/// <summary>
	/// Sorts by loginTime in descending order. With a.loginTime 100 and b.loginTime 200 it returns
	/// 1, so b, the latest login, comes first.
	/// </summary>
	public int CompareFunc(IdsData a, IdsData b)
	{
		if(a.loginTime < b.loginTime)
		{
			return 1;
		}
		else if(a.loginTime > b.loginTime)
		{
			return -1;
		}
		return 0;
	}
}

public class RpcHeroexchange : RpcHeroexchangeBase
{
	HeroInfoData heroinfo;
	public RpcHeroexchange(HeroInfoData hero) :
		base(hero.id)
	{
		heroinfo = hero;
	}
	
	/// <summary>
	/// Pays for the exchange using the star-0 entry of the hero info, which gives the soul item
	/// count and the gold price. It then builds the new hero from the reply, shows it, adds it to
	/// the roster and computes its properties.
	/// </summary>
	public override void resultHandler()
	{
		Profile.newHandStep = 0;
		Profile.Instance.addStoreItem(heroinfo.soul, -(heroinfo.getHeroStar(0).soulNum));
		Profile.Instance.user.AddGold(-heroinfo.getHeroStar(0).price);
		
		//增加我的神将
		UserHeroData herodata = Data.CreateObject<UserHeroData>(getInfoData.userHero);	
		GainHeroUI heroui = UIManager.Open<GainHeroUI>();
		heroui.getRefresh(herodata, true, true);
		Profile.Instance.userHero.Add(herodata);		
		herodata.CalculateAllProperty();
		
		//更新可援助的武将
		Profile.Instance.swornRefresh(herodata.id);
		
		//刷新面板信息
		if(HeroInfoPanel.instance)
		{
			HeroInfoPanel.instance.refresh();
		}
		
		Profile.Instance.updateMissions(3, heroinfo.id, 1);
		Profile.Instance.updateMissions(4, 0, 1);
		
		Profile.Instance.updateAchieveNum(6, 1);
		Profile.Instance.updateAchieveNum(5, heroinfo.initialStar);
		base.resultHandler();
	}
}

public class RpcHeroreset : RpcHeroresetBase
{
	UserHeroData pro;
	public RpcHeroreset(UserHeroData prot):
		base(prot.id)
	{
		pro = prot;
	}
	
	/// <summary>
	/// Puts the hero back to level 1, rank 1, zero exp and level-1 skills, then takes off all its
	/// equipment. Clearing Herorank and recomputing the properties afterwards keeps the derived
	/// stats in line with the reset values.
	/// </summary>
	public override void resultHandler()
	{
		pro.level = 1;
		pro.rank = 1;
		pro.exp = 0;
		pro.setSkillsLevel(1);
		pro.Herorank = null;
		
		pro.RemoveEquipsAll();
		
		pro.CalculateAllProperty();
		UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("rebornmailtip"));
		
		if(HeroRebornPopup.instance)
		{
			HeroRebornPopup.instance.refresh();
		}
		
		base.resultHandler();
	}
}

public class RpcHerosetformation : RpcHerosetformationBase
{
	UserFormationData formation;
	public RpcHerosetformation( UserFormationData formation)
		:base(formation.type, formation.getHeroStr(), formation.talentPageId)
	{
		this.formation = formation;
	}
	
	public override void resultHandler()
	{
		// The base handler runs first. Then the grid and talent page sent in the request are
		// copied onto the stored formation of the same type.
		base.resultHandler();
			
		UserFormationData ufd = Profile.Instance.GetFormationByType(formation.type);
		ufd.setGrids(formation.Getheros);
		ufd.talentPageId = formation.talentPageId;
	}
}

public class RpcHeroupequip : RpcHeroupequipBase
{
	UserHeroData heroInfo;
	EquipPositonData equipInfo;
	public RpcHeroupequip(UserHeroData hero, EquipPositonData equip, string materialStr)
		:base(hero.id, equip.postion, materialStr)
	{
		heroInfo = hero;
		equipInfo = equip;
	}
	
	/// <summary>
	/// Exits right away if the enchant window has closed, which also skips the material and gold
	/// deduction.
	/// </summary>
	public override void resultHandler()
	{
		base.resultHandler();
		
		//刷新界面
		if(EnchantUI.instance == null)
		{
			return;
		}
		// Taken before refreshLevel so a level gain can be found by comparing with the level after
		// it.
		int nOldLevel = EnchantUI.instance.currentEquip.level;
		// A ret of 0 removes every enchant material from the store and charges the gold shown in
		// the price label, parsed as an int.
		if(0 == getInfoData.ret)
		{
			//删除已经合成的装备
			List<UserStoreData> tmp = EnchantUI.instance.enchantList;
			for(int i = 0; i < tmp.Count; i++)
			{
				UserStoreData it = tmp[i];
				Profile.Instance.addStoreItem(it.id, -it.num);
			}
			
			EnchantUI.instance.refreshLevel();
			Profile.Instance.user.AddGold(- int.Parse(EnchantUI.instance.price.text));
		}
		
		// Only a real level gain clears the cached equipment attributes and recomputes the hero's
		// equipment properties. The achievement counts the levels gained, so a move from 3 to 5
		// adds 2.
		if(nOldLevel < EnchantUI.instance.currentEquip.level)
		{
			equipInfo.getUserEquip().Propertyattr = null;
			heroInfo.CaluelateEqProperty(true);	
			
			//新手任务
			Profile.Instance.updateMissions(17,0,1);
			
			//成就任务
			Profile.Instance.updateAchieveNum(7,EnchantUI.instance.currentEquip.level-nOldLevel);	
		}
		
		EnchantUI.instance.refreshEquips();
		EnchantUI.instance.refreshSlider();
		EnchantUI.instance.refreshDetail();
		EnchantUI.instance.tipsLabel.text = Localization.Get("enchanttips10");
		
	}
}

public class RpcHerouprank : RpcHerouprankBase
{
    UserHeroData userprofile;
    public RpcHerouprank( UserHeroData hero) :
        base(hero.id)
    {
        userprofile = hero;
    }

    /// <summary>
    /// The old first attribute, battle number and rank colour are read before rank is raised, so
    /// the rank-up popup can show the change. The colour-change flag is passed only when the colour
    /// changes and the new colour is below 4.
    /// </summary>
    public override void resultHandler()
    {
		ObscuredFloat[] gr = userprofile.allattr;
		float ot = userprofile.allattr[0];
        int ob = userprofile.battleNum;
        int oldcolor = userprofile.getRankColor();
        userprofile.rank++;
        userprofile.Herorank = null;
        int newcolor = userprofile.getRankColor(); 

        userprofile.RemoveEquipsAll();
		
		//进阶矿
		List<ItemData> lists = new List<ItemData>();
		// Rank-up items are parsed only when the reply holds a non-empty item list, and otherwise
		// an empty list goes to the popup.
		if(getInfoData.item != null && getInfoData.item.Count > 0)
		{
			lists = Data.CreateList<ItemData>(getInfoData.item);
		}

        //重新计算所有属性
        userprofile.CalculateAllProperty();
        //更新可援助的武将
        Profile.Instance.swornRefresh(userprofile.id);

        //刷新面板信息
        CoroutineUtil.Instance.StartCoroutine(RankupPopup.Begin(userprofile, (float)ot, ob, (oldcolor != newcolor) && newcolor < 4, lists) );

        if (HeroInfoDescPopup.instance)
        {
            HeroInfoDescPopup.instance.refresh();
            List<string> tips = userprofile.generRunAttrTip(gr);
            HeroInfoDescPopup.instance.showAddEffect(tips, true);


        }

        //通知后台任务系统，进阶任务完成
		Profile.Instance.updateMissions(6, userprofile.id, 1);
		Profile.Instance.updateMissions(7, userprofile.rank, 1);

        Profile.Instance.updateAchieveNum(2, userprofile.getHeroRank().rank);
        base.resultHandler();
    }
}

public class RpcHeroupskill : RpcHeroupskillBase
{
	UserHeroData uhero;
	int typet;
	int goldcost;
	public RpcHeroupskill(UserHeroData hero,int type,int cost) :
		base(hero.id, type)
	{
		goldcost = cost;
		uhero = hero;
		typet = type;
	}
	
	/// <summary>
	/// Each upgrade raises the one skill level matching the requested type, costs one skill point
	/// and charges the gold cost given to the constructor. A type matching none of the four
	/// constants still pays the cost but changes no level.
	/// </summary>
	public override void resultHandler()
	{
		UIManager.Unlock();
		
		//修改等级
		if(typet == SkillInfoData.SKILLTYPE1)
		{
			uhero.aSkillLevel ++;
		}
		else if(typet == SkillInfoData.SKILLTYPE2)
		{
			uhero.pSkillLevel_1 ++;
		}
		else if(typet == SkillInfoData.SKILLTYPE3)
		{
			uhero.pSkillLevel_2 ++;
		}
		else if(typet == SkillInfoData.SKILLTYPE4)
		{
			uhero.pSkillLevel_3 ++;
		}
		Profile.Instance.user.AddSkillPoint(-1);
		Profile.Instance.user.AddGold(-goldcost);
		
		uhero.CalculateAllProperty();
				
		//处理界面
		if(HeroInfoDescPopup.instance)
		{
			HeroInfoDescPopup.instance.refresh();
		}
		
		//新手任务
		Profile.Instance.updateMissions(18,0,1);
		
		//成就任务
		Profile.Instance.updateAchieveNum(3,1);
		
		base.resultHandler();
	}
	
	/// <summary>
	/// The SkillLevelLimitOut error reloads the main UI before the base failure handling runs.
	/// </summary>
	public override void failHandler(string error)
	{
		if(error == "SkillLevelLimitOut")
		{
			MainGame.instance.StartCoroutine(MainGame.instance.ReLoadMainUI());
		}
		base.failHandler(error);
	}
}

public class RpcHeroupstar : RpcHeroupstarBase
{
    UserHeroData userprofile;
    HeroStarInfoData starinfo;
    public RpcHeroupstar (UserHeroData userhero, HeroStarInfoData _starinfo):
		base (userhero.id)
	{
        starinfo = _starinfo;
        userprofile = userhero;
	}
	
	/// <summary>
	/// The five current attributes are copied into a new array before star is raised, so the
	/// star-up popup can compare the old values with the recomputed ones.
	/// </summary>
	public override void resultHandler()
	{
		//减去使用额外消耗的元宝和将魂
		Profile.Instance.user.AddGold(-starinfo.price);
		Profile.Instance.addStoreItem(userprofile.GetheroInfo().soul, -starinfo.soulUpNum);
		
		//进阶前先缓存响应的属性
        float[] attr = new float[] { userprofile.allattr[0], userprofile.allattr[1], userprofile.allattr[2], userprofile.allattr[3], userprofile.allattr[4] };
		//这边开始升星
        userprofile.star++;

        //重新计算所有属性	
		userprofile.CalculateAllProperty();
		//更新可援助的武将
		Profile.Instance.swornRefresh(userprofile.id);

        CoroutineUtil.Instance.StartCoroutine(StarupPopup.Begin(userprofile, attr) );
        //刷新面板信息
        if (HeroInfoDescPopup.instance)
        {
            HeroInfoDescPopup.instance.refresh();
        }
        //通知后台任务系统，升星任务完成
		Profile.Instance.updateMissions(8, userprofile.id, 1);
		Profile.Instance.updateMissions(9, userprofile.star, 1);
        Profile.Instance.updateAchieveNum(5, userprofile.star);
		base.resultHandler();
	}
}

public class RpcHerowear : RpcHerowearBase
{
	EquipPositonData info;
	public RpcHerowear(EquipPositonData eqhero) :
		base(eqhero.hero.id, eqhero.postion, eqhero.equipinfo.id)
	{
		info = eqhero;
	}
	
	/// <summary>
	/// Takes one copy of the equipment out of the store and records it as a UserEquipData on that
	/// hero and slot, then recomputes the hero's equipment properties.
	/// </summary>
	public override void resultHandler()
	{
		Profile.newHandStep = 0;
		Profile.Instance.addStoreItem(info.equipinfo.id, -1);
		
		UserEquipData equsip = new UserEquipData();
		equsip.equipId = info.equipinfo.id;
		equsip.heroId = info.hero.id;
		equsip.position = info.postion;
		Profile.Instance.userEquip.Add(equsip);
		
		info.hero.CaluelateEqProperty(true);
		
		//新手任务
		Profile.Instance.updateMissions(23,0,1);
		//刷新界面
		if(HeroInfoDescPopup.instance)
		{
			HeroInfoDescPopup.instance.refresh();
		}
		UIManager.Unlock();
		base.resultHandler();
	}
}

public class RpcHonorarenaarenafight : RpcHonorarenaarenafightBase
{
	public RpcHonorarenaarenafight(int x, int y, string friends) : base(x,y,friends)
	{
	}
	
	public override void resultHandler()
	{
		base.resultHandler();
	}
}

public class RpcHonorarenabuy : RpcHonorarenabuyBase
{
	public RpcHonorarenabuy()
	{
	}
	
	/// <summary>
	/// The cost comes from the reply, not from a local table. Setting arenaDailyBuy to 1 marks
	/// today's purchase as used.
	/// </summary>
	public override void resultHandler()
	{
		//更新用户元宝
		Profile.Instance.user.AddCash(-getInfoData.cost);
		//更新刷新标志
		Profile.Instance.userExtend.arenaDailyBuy = 1;
		//如果面板存在，刷新次数文字
		if(HonorArenaPopup.instance)
		{
			HonorArenaPopup.instance.RefreshTimes();
		}
		base.resultHandler();
	}
}

public class RpcHonorarenaclearcd : RpcHonorarenaclearcdBase
{
	public RpcHonorarenaclearcd()
	{
	}
	
	public override void resultHandler()
	{
		base.resultHandler();
	}
}

public class RpcHonorarenainfo : RpcHonorarenainfoBase
{
	public RpcHonorarenainfo()
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.userArenaList = Data.CreateList<UserArenaData>(getInfoData.data);
		//令狩狐日胜负胜利场次
		Profile.Instance.user.arenaDayWins = getInfoData.arenaDayWins;
		//令狩狐日购买红点
		Profile.Instance.userExtend.arenaDailyBuy = getInfoData.arenaDailyBuy;
		base.resultHandler();
	}
}

public class RpcHonorarenarefresh : RpcHonorarenarefreshBase
{
	public RpcHonorarenarefresh()
	{
		lockScreen = true;
	}
	
	/// <summary>
	/// Charges the cost from the reply, sets the next free refresh to 3600 units of
	/// TimeUtil.GetNowInt from now and replaces the opponent list.
	/// </summary>
	public override void resultHandler()
	{
		//更新用户元宝
		Profile.Instance.user.AddCash(-getInfoData.cost);
		
		//更新是否可以免费刷新标志
		Profile.Instance.user.arenaCdEndTime = TimeUtil.GetNowInt() + 3600;
		
		Profile.Instance.userArenaList = Data.CreateList<UserArenaData>(getInfoData.data);
		if(HonorArenaPopup.instance)
		{
			HonorArenaPopup.instance.CleanRender();
			HonorArenaPopup.instance.RefreshRender();
		}
		
		base.resultHandler();
	}
}

public class RpcHuarongdaofight  : RpcHuarongdaofightBase
{
	UserHuarongdaoData huarongInfo;
	ArrayList herolist;
	ArrayList targetlist;
	bool isWin = false;
	bool timeout = false;
	/// <summary>
	/// isWin is true when the fight was won or timed out. So a timeout counts as a win for the
	/// reward flag and the mission.
	/// </summary>
	public RpcHuarongdaofight(bool win,UserHuarongdaoData info,  ArrayList heros, ArrayList target, bool timeout = false) :
		base(info.id, UserHuarongdaoData.CreatepvpRpcInfo(heros, timeout),UserHuarongdaoData.CreateRightRpcInfo(target,win, timeout))
	{
		this.timeout = timeout;
		isWin = (win == true || timeout == true) ? true : false;//第二个参数表示是否是超时；
		
		huarongInfo = info;
		herolist = heros;
		targetlist = target;
	}
	
	public override void resultHandler()
	{
		huarongInfo.isWin = (isWin == false) ? 0 : 1;
		
		//更新本地武将数据
		UserFormationData uf = Profile.Instance.GetFormationByType(UserFormationData.TYPE_HUARONGDAO);
		// Copies each surviving hero's energy and life into its saved data, with life clamped at
		// zero. A timeout zeroes both, so every hero in the list is then taken out of the
		// formation.
		for(int i = 0;i<herolist.Count;i++)
		{
			GameObject temp = herolist[i] as GameObject;
			player tempPlayer = temp.GetComponent<player>();
			
			UserHeroData tempHeroData = Profile.Instance.getHeroDataById(tempPlayer.heroId);
			if(tempHeroData != null)
			{
				tempHeroData.huarongdaoEnergy = timeout == false ? tempPlayer.power : 0;
				tempHeroData.huarongdaoHp = timeout == false ? Mathf.Max(0,(int)tempPlayer.life) : 0;
				if(tempHeroData.huarongdaoHp <= 0)
				{
					uf.removeHeroId(tempHeroData);
				}
			}
		}
		//更新敌方的数据
		if(isWin == false)
		{
			huarongInfo.enemeInfoSet(UserHuarongdaoData.CreateRightRpcInfo(targetlist,isWin, timeout));
		}
		
		//成就任务完成
		if(isWin)
		{
			Profile.Instance.updateMissions(19,0,1);
		}
		
		base.resultHandler();
	}
}

public class RpcHuarongdaogetinfo : RpcHuarongdaogetinfoBase
{
	bool isRefrshList = false;
	/// <summary>
	/// Only isRefresh equal to 1 counts as a list refresh. Any other value just reloads the data.
	/// </summary>
	public RpcHuarongdaogetinfo(int isRefresh)
		:base(isRefresh)
	{
		if(isRefresh == 1)
		{
			isRefrshList = true;
		}
		
	}
	
	public override void resultHandler()
	{
		Profile.Instance.userHuarongdao = new List<UserHuarongdaoData>();
		Profile.Instance.userHuarongdao = Data.CreateList<UserHuarongdaoData>(getInfoData.userHuarongdao);
		Profile.Instance.userExtend.huarongdaoTimes = getInfoData.huarongdaoTimes;
		Profile.Instance.userExtend.huarongdaoLastTime = getInfoData.huarongdaoLastTime;
		Profile.Instance.refreshCDTimes();
		
		// A refreshed list restores every hero to zero energy and to full health, taken from its
		// first attribute.
		if(isRefrshList)
		{
			Profile.Instance.updateAchieveNum(16,1);
			foreach(UserHeroData it in Profile.Instance.userHero)
			{
				it.huarongdaoEnergy = 0;
				it.huarongdaoHp = (int)((float)(it.allattr[0]));
			}
		}
		
		base.resultHandler();
	}
}

public class RpcHuarongdaogetreward : RpcHuarongdaogetrewardBase
{
	UserHuarongdaoData infos;
	public RpcHuarongdaogetreward(UserHuarongdaoData info) :
		base(info.id)
	{
		infos = info;
	}
	
	/// <summary>
	/// Marks the stage reward as claimed, shows the items in the reply and unlocks the UI.
	/// </summary>
	public override void resultHandler()
	{
		infos.reward = 1;
		//展示抢到的物品
    	Award award = new Award(Data.CreateList<ItemData>(getInfoData.item));     
    	award.getAward(1, Localization.Get("awardtip"));
		
		if(JourneyPanel.instance)
			JourneyPanel.instance.refresh(true);
			
		UIManager.Unlock();
		
		base.resultHandler();
	}
}

public class RpcInvitecodegetinfo : RpcInvitecodegetinfoBase
{
	public RpcInvitecodegetinfo(int userId)
		: base(userId)
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.userInviteCode = Data.CreateObject<UserInviteCodeData>(getInfoData.userInviteCode);
		//刷新当前的界面
		if(InvitationCodeUI.instance != null)
		{
			InvitationCodeUI.instance.refresh();
		}
		base.resultHandler();
	}
}

public class RpcInvitecodeusecode : RpcInvitecodeusecodeBase
{
	public RpcInvitecodeusecode(string code) : base(code)
	{
	}
	
	public override void resultHandler()
	{
		UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("invitationTips1"));
		base.resultHandler();
	}
}

public class RpcMailinbox : RpcMailinboxBase
{
	public RpcMailinbox()
	{
	}
	
	public override void resultHandler()
	{
		// MailListPopup.instance must exist here because it is used without a null check.
		base.resultHandler();
		
		MailListPopup.instance.mails = Data.CreateList<UserMailData>(getInfoData.mails);
		
		MailListPopup.instance.refresh();
		
		
		RpcMailread.checkClearMailFlag();
	}
}

public class RpcMailread : RpcMailreadBase
{
	UserMailData umd;
	int mAct;
	public RpcMailread(UserMailData mailumd, int act)
		:base(mailumd.id, act)
	{
		umd = mailumd;
		mAct = act;
	}
	
	/// <summary>
	/// Action 1 marks the mail as read by setting status to 0. Any other action claims attachments.
	/// The mail leaves the list and the detail window closes only when the reply holds at least one
	/// item.
	/// </summary>
	public override void resultHandler()
	{
		base.resultHandler();
		
		if(MailDetailPopup.instance != null)
		{
			MailDetailPopup.instance.gameObject.SetActive(true);
		}
		
		//阅读邮件
		if(mAct == 1)
		{
			umd.status = 0;
			
			if(MailDetailPopup.instance != null)
			{
				MailDetailPopup.instance.refresh();
			}
			if(MailListPopup.instance != null)
			{
				MailListPopup.instance.refresh();
			}
		}
		//领取邮件物品
		else
		{
			if(getInfoData.item.Count > 0)
			{
				if(MailListPopup.instance != null)
				{
					MailListPopup.instance.mails.Remove(umd);
					MailListPopup.instance.refresh();
				}
				if(MailDetailPopup.instance != null)
				{
					UIManager.Close(MailDetailPopup.instance);
				}
				
				
				Award award = new Award(Data.CreateList<ItemData>(getInfoData.item));     
	    		award.getAward(0, Localization.Get("awardtip"));
			}
		}
		
		checkClearMailFlag();
	}
	
	/// <summary>
	/// Does nothing while the mail list is closed. When the mail reminder flag is set and no listed
	/// mail has status 1 or a reward containing "item", it sends a request to clear that reminder.
	/// </summary>
	public static void checkClearMailFlag()
	{
		if(MailListPopup.instance == null)
		{
			return;
		}
		
		if(Profile.Instance.userExtend.getRemindFlag(UserExtendData.REMIND_mail) != 0)
		{
			bool detalateFlag = false;
			foreach(UserMailData mail in MailListPopup.instance.mails)
			{
				if(mail.status == 1)
				{
					detalateFlag = true;
					break;
				}
								
				if(mail.reward.IndexOf("item") != -1)
				{
					detalateFlag = true;
					break;
				}
			}
			
			if(!detalateFlag)
			{
				new RpcUserclearfunremind(UserExtendData.REMIND_mail).GetRequest();	
			}
		}
	}
}

public class RpcMinebeginfight : RpcMinebeginfightBase
{
	public RpcMinebeginfight(int mineId)
		: base (mineId)
	{
	}
	
	public override void resultHandler()
	{		
		Profile.Instance.mineEnemyData.userInfo.SetData(getInfoData.vsUserInfo);
		Profile.Instance.mineEnemyData.fightData.SetData(getInfoData.vsFightData);
		base.resultHandler();
	}
}

public class RpcMinebuyfightnum : RpcMinebuyfightnumBase
{
	public RpcMinebuyfightnum()
	{
	}

    /// <summary>
    /// Indexed by the number of purchases already made: the first two cost 50, the next two 100,
    /// then 300, 300, and 500 for the seventh and every later one.
    /// </summary>
    public static readonly int[] buyPrice = new int[] { 50, 50, 100, 100, 300, 300, 500};

	public override void resultHandler()
	{
        // The index is capped at 6, so payTimes of 9 still charges buyPrice[6], which is 500.
        int nextTimes = System.Math.Min(Profile.Instance.userMine.payTimes, 6);
        Profile.Instance.user.AddCash(-buyPrice[nextTimes]);
		Profile.Instance.userMine.fightTimes++;
		Profile.Instance.userMine.payTimes++;
		
		if(MinePanel.instance)
		{
			MinePanel.instance.refresh();
		}
		base.resultHandler();
	}
}

public class RpcMineexitmine : RpcMineexitmineBase
{
	int _mineid;
	public RpcMineexitmine(int mineId)
		: base (mineId)
	{
		this._mineid = mineId;
	}
	
	public override void resultHandler()
	{			
		Profile.Instance.getMineById(_mineid).SetData(getInfoData.mine);
		base.resultHandler();
	}
}

public class RpcMinefight : RpcMinefightBase
{
	public RpcMinefight(int mineId, int vsId, string report, int isWin, string hero1, string hero2)
		:base(mineId, vsId, report, isWin, hero1, hero2)
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.mineLogs =Data.CreateList<UserMineLogData>(getInfoData.userMineLog);
		base.resultHandler();
	}
}

public class RpcMinegetinfo : RpcMinegetinfoBase
{
	public RpcMinegetinfo()
	{
	}
	
	public override void resultHandler()
	{
				
		Profile.Instance.mineSites = Data.CreateList<MineData>(getInfoData.mineList);
		Profile.Instance.mineLogs = Data.CreateList<UserMineLogData>(getInfoData.userMineLog);
		Profile.Instance.userMine.SetData(getInfoData.userMine);
		
		//解析战斗日志
		Profile.Instance.mineLog = new List<UserMineLogData>();
		Profile.Instance.mineLog = Data.CreateList<UserMineLogData>(getInfoData.userMineLog);	
		for(int i = 0; i < Profile.Instance.mineLog.Count ; i++)
		{
			Profile.Instance.mineLog[i].sid = i;
		}
		
		// Marker positions are created once per profile. Later replies reuse the saved positions
		// even if the number of sites changes.
		int count = Profile.Instance.mineSites.Count;
		//如果还没有生成过城池位置信息,那么就随机生成一份并保存
		if(!Profile.Instance.isPositionMined)
		{
			for(int i = 0; i < count; i++)
			{
				// Seeding with the loop index gives each index the same spot on every run, with x
				// in -25 to 25 and y in -20 to 20.
				Random.seed = i;
				float posx = Random.Range(-25.0f, 25.0f);
				float posy = Random.Range(-20.0f, 20.0f);
				Profile.Instance.positionMines.Add(new Vector3(posx, posy));
			}
			
			Profile.Instance.isPositionMined = true;
		}
		
		// Sites are numbered from 1 in reply order, so the third site gets mineIndex 3.
		for(int i = 0; i < count ; i++)
		{
			Profile.Instance.mineSites[i].mineIndex = i+1;
		}
		
		MinePanel.mineQuality = 1;
		base.resultHandler();
	}
}

public class RpcMinegetmineinfo : RpcMinegetmineinfoBase
{
	public RpcMinegetmineinfo(int mineId)
		: base (mineId)
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.mineEnemyData.userInfo.SetData(getInfoData.vsUserInfo);
		Profile.Instance.mineEnemyData.fightData.SetData(getInfoData.vsFightData);
		Profile.Instance.mineEnemyData.mine.SetData(getInfoData.mine);
		base.resultHandler();
	}
}

public class RpcRankinggetlist : RpcRankinggetlistBase
{
	public RpcRankinggetlist(int type)
		:base(type)
	{
	}
	
	/// <summary>
	/// The first reply for a rank type is cached in rankDictionary and later replies for that type
	/// do not replace it. The window always shows the latest reply.
	/// </summary>
	public override void resultHandler()
	{
		base.resultHandler();

		LeaderboardUI.instance.myRank = Data.CreateList<RanksData> (getInfoData.myrank);
		
		int ranktype = LeaderboardUI.instance.GetRankType();
		if(!Profile.Instance.rankDictionary.ContainsKey(ranktype))
		{
			Profile.Instance.rankDictionary.Add (ranktype, getInfoData);
		}
		LeaderboardUI.instance.rankListData = getInfoData;
		LeaderboardUI.instance.refresh();
	}
}

public class RpcRunebind : RpcRunebindBase
{
	int heroid;
	int pos;
	int runeId;
	public RpcRunebind(int runeId, int heroid = 0, int pos = 0)
		: base (runeId, heroid, pos)
	{
		this.runeId = runeId;
		this.heroid = heroid;
		this.pos = pos;
	}
	
	/// <summary>
	/// A non-zero heroid binds a rune: one copy leaves the store and the rune from the reply joins
	/// userRuneList. A zero heroid unbinds: the listed rune is found by its id, its bound hero is
	/// read from bind, and its item goes back to the store.
	/// </summary>
	public override void resultHandler()
	{
		UIManager.Unlock();
		
		int heroId = 0;
		if(heroid != 0)
		{
			heroId = heroid;
			Profile.Instance.addStoreItem(runeId, -1);
			Profile.Instance.userRuneList.Add(Data.CreateObject<UserRuneData>(getInfoData.rune));	
		}
		else
		{
			UserRuneData urd = Profile.Instance.userRuneList.Find(delegate (UserRuneData item) {
				return item.id == runeId;
			});
			
			if(urd != null)
			{
				heroId = urd.bind;
				Profile.Instance.addStoreItem(urd.runeid, 1);
				Profile.Instance.userRuneList.Remove(urd);	
			}
		}
		
		//刷新属性
		UserHeroData hero	 = Profile.Instance.getHeroDataById(heroId);
		// Rune properties are recomputed only for a hero that is found. An unbind of an unknown
		// rune leaves heroId at 0.
		if(hero != null)
		{
			hero.CaluelateRuneProperty(true);
		}
		
		//刷新界面
		if(RuneUI.Instance != null)
		{
			RuneUI.Instance.refresh();	
		}

		// The placement sound plays only when both a hero and a slot were given.
		if(heroid != 0 && pos != 0)
		{
			DelayPlaySound.playSoundNow((int)SoundURl.RUNE_POSITION);
		}
		
		base.resultHandler();
	}
}

public class RpcRuneinfo : RpcRuneinfoBase
{
	public RpcRuneinfo()
	{
	}
	
	public override void resultHandler()
	{
		Profile.Instance.userRuneList = new List<UserRuneData>();
		
		Profile.Instance.userRuneList = Data.CreateList<UserRuneData>(getInfoData.runes);
		
		base.resultHandler();
	}
}
