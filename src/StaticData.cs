/*
 * Holds the game's configuration tables in one lazily created singleton. Init fills them either
 * from a bundled Constinfo asset, when the static readFile flag is set, or from an RpcGetconstinfo
 * call. Both paths end in SetData, which turns each received list into a dictionary or keeps it as
 * a list. The lookup helpers here, and classes such as EquipInfoData, read these tables
 * afterwards, so SetData must run first. Several helpers cache derived lists on first request, in
 * campaignChapters, chestListDictionary and dataCache.Instance.buffEffect.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class StaticData
{
    private static StaticData msInstance = null;
    /// <summary>
    /// Chooses Init's data source; set it through readFile before Init starts.
    /// </summary>
    private static bool mReadFile = false;	// 是否读静态文件

    #region static datas
    public Dictionary<object, VipInfoData> vipInfoDictionary;			// VIP信息
    public Dictionary<object, HeroInfoData> heroDictionary;				// 英雄信息
    public Dictionary<object, HeroStarInfoData> herostarDictionary;		// 英雄等级信息
    public Dictionary<object, HeroRankInfoData> herorankDictionary;		// 英雄等阶信息
    public Dictionary<object, GoodsInfoData> GoodsDictionary;			// 物品信息
    public Dictionary<object, EquipInfoData> equipDictionary;			// 装备信息
    public Dictionary<object, EquipAttributeInfoData> equipAttrDictionary;		// 装备属性信息
    public Dictionary<object, EquipEnchantInfoData> equipEnchantDictionary;		// 装备附魔信息
    public Dictionary<object, EquipFormationInfoData> equipFormationDictionary; // 装备合成信息
    /// <summary>
    /// Filled by CampaignChapter on first read; SetData does not reset it, so it keeps the chapters
    /// from the first load.
    /// </summary>
    List<ChallengeChapterInfoData> campaignChapters;
    public Dictionary<object, ChallengeChapterInfoData> challengeChapterDictionary; // 关卡章节信息
    public Dictionary<object, ChallengeInfoData> challengeInfoDictionary;			// 关卡信息
    public List<ChallengeNpcInfoDataBase> challengeNpcList;
    public List<ChallengeDropInfoDataBase> challengeDropList;
    public Dictionary<object, CorpLevelInfoData> corplevelDictionnary;				// 军团等级信息
    public Dictionary<object, TaskInfoData> taskDictionnary;//成就指引信息
    /** 技能acc */
    public Dictionary<object, SkillInfoData> skillDictionnary;
    /** 技能action */
    public Dictionary<object, SkillActionInfoData> skillActionDictionnary;
    /** 技能buff */
    public Dictionary<object, SkillBuffInfoData> skillBuffDictionnary;
    /** 技能buff效果 */
    public Dictionary<object, SkillBuffEffectInfoData> skillBuffEffectDictionnary;
    /** 技能伤害计算 */
    public Dictionary<object, SkillDamageInfoData> skillDamageDictionnary;

    /** 宝箱 */
    List<ChestInfoDataBase> chestDictionnary;                           // 整张表
    /// <summary>
    /// Filled on demand by getChestListAwards; SetData replaces it with an empty dictionary so that
    /// cached lists follow the new chest table.
    /// </summary>
    public Dictionary<object, List<ItemData>> chestListDictionary;      // 某个chest所用的列表缓存(以chestId为key)
    /**摇奖信息*/
    public Dictionary<object, MidasInfoData> midasDicitonary;
    /** 技能json*/
    public Dictionary<object, SkillJsonInfoData> skilljsonDictionary;
    /**英雄特效*/
    public Dictionary<object, EffectsInfoData> heroEffectDicitonry;
    /**签到*/
    public Dictionary<object, SignInInfoData> signDictionary;
    /**红钻*/
    public Dictionary<object, HuarongAwardInfoData> huarongDicitonry;
    /**召唤师技能*/
    public Dictionary<object, SummonerSkillOpenInfoData> summonerSkillDicitonry;
    /**成就*/
    public Dictionary<object, AchievementInfoData> achievementDictionary;
    public Dictionary<object, AchievementRewardInfoData> achievementRewardDictionary;
    /**天赋*/
    public Dictionary<object, TalentInfoData> talentDictionary;
    public Dictionary<object, TalentLevelInfoData> talentLevelDictionary;
    /**	召唤师奖励*/
    public Dictionary<object, SummonerriftAwardInfoData> summonerriftAwardInfoData;
    /** 联盟数据 */
    public Dictionary<object, GuildInfoData> unionDictionary;
    /**邮件模板*/
    public Dictionary<object, PostInfoData> mailTemplateDictionary;
    /** 引导数据 */
    public Dictionary<int, GuideData> guideDictionary;

    /**	系统开放*/
    public Dictionary<object, SystemOpenInfoData> systemOpenDictionary;

    /**	文本描述*/
    public Dictionary<object, DescriptionInfoData> descriptionDictionary;

    /**	充值*/
    public Dictionary<object, ChargeInfoData> chargeDictionary;

    /**	召唤师技能对应的消耗和加成*/
    public Dictionary<object, SummonerSkillLevelInfoData> SummonerSkillLeveDicitonry;

    /**	错误消息*/
    public Dictionary<object, ErrorMessagesInfoData> errorDictionary;

    /**语音配置表*/
    public Dictionary<object, VoiceInfoData> voiceDictionary;//语音id索引
    
    /**活动：七日登录*/
    public Dictionary<object, SevenDaysInfoData> SevenDayDicionary;

    /**活动：园长商店初始化数据*/
    public Dictionary<object, YuanInitialInfoData> YuanInitialInfoDicionary;
    /**活动：园长商店刷新数据*/
    public Dictionary<object, YuanRefreshInfoData> YuanRefreshDictionary;

    /**活动：马戏团奖励*/
    public Dictionary<object, CircusAwardInfoData> CircusAwardDictionary;

    /** 专属武器的静态信息 */
    public Dictionary<object, ExclusiveAttributeInfoData> ExclusiveDictinary;

    /** 专属武器强化静态信息 */
    public Dictionary<object, ExclusiveLevelInfoData> ExclusiveLevelDictinary;

	/**	附加伤害奖励静态信息 */
	public Dictionary<object, WorldBossExtraInfoData> worldBossExtraInfo;

	/**	击杀boss奖励静态信息 */
	public Dictionary<object, WorldBossAwardInfoData> worldBossAwardInfo;
	#endregion
	
	/// <summary>
	/// 构类.
	/// </summary>
	private StaticData()
	{
	}

    /// <summary>
    /// An explicit static constructor stops the runtime from marking the type beforefieldinit, so
    /// static initialization is tied to first use.
    /// </summary>
    static StaticData()
    {

    }

    /// <summary>
    /// Creates the instance on first read; every table stays null until SetData runs.
    /// </summary>
    public static StaticData Instance
    {
        get {
            if (msInstance == null)
            {
                msInstance = new StaticData();
            }
            return msInstance;
        }
    }

	/** 初始化数据 */
	public IEnumerator Init(System.Action callback = null)
	{
		// Runs as a coroutine; the callback fires only after SetData, on either path.
		if (readFile) // 从本地文件读取
		{
			// The bundled bytes are deserialized into the same return type the RPC produces, so
			// SetData handles both sources alike.
			TextAsset t = Assets.Load("Local/Constinfo", typeof(TextAsset), "Constinfo") as TextAsset;
            SetData(RpcBase.deserial<GetconstinfoReturnBase>(t.bytes));

            // The text asset is released once its bytes have been turned into objects.
            Resources.UnloadAsset(t);
            t = null;
            yield return true;
		}
		else
		{
			RpcGetconstinfo rpc = new RpcGetconstinfo();
            rpc.lockScreen = false;
			// Waits for the RPC coroutine to finish, then half a second more, before reading
			// getInfoData.
			yield return CoroutineUtil.Instance.StartCoroutine(rpc.execute());
            yield return new WaitForSeconds(0.5f);
			SetData(rpc.getInfoData);
		}
        if (callback != null)
            callback();
	}

    /**关卡*/
    public List<ChallengeChapterInfoData> CampaignChapter
    {
        get
        {
            // Chapters with id 100 or below count as campaign chapters: id 100 is kept and 101 is
            // left out. The list is built from challengeChapterDictionary, so a first read before
            // SetData throws NullReferenceException.
            if (campaignChapters == null)
            {
                campaignChapters = new List<ChallengeChapterInfoData>();
                foreach (ChallengeChapterInfoData item in challengeChapterDictionary.Values)
                {
                    if (item.id <= 100)	// 关卡
                        campaignChapters.Add(item);
                }
            }
            return campaignChapters;
        }
    }

	/// <summary>
	/// Replaces the table dictionaries with new ones built from a single payload. The field names
	/// passed to Data.ListToDic differ by table: mostly id, but also vipLv, star, level, errorcode,
	/// or two names for a few tables. The key a caller must use therefore depends on that choice.
	/// </summary>
	public void SetData(GetconstinfoReturnBase data)
	{
		vipInfoDictionary 	= Data.ListToDic<VipInfoData>(data.VipInfo, "vipLv");
		midasDicitonary		= Data.ListToDic<MidasInfoData>(data.MidasInfo, "id");	
		heroDictionary 		= Data.ListToDic<HeroInfoData>(data.HeroInfo, "id");
		equipDictionary		= Data.ListToDic<EquipInfoData>(data.EquipInfo, "id");
		challengeChapterDictionary			= Data.ListToDic<ChallengeChapterInfoData>(data.ChallengeChapterInfo, "id");
		challengeInfoDictionary = Data.ListToDic<ChallengeInfoData>(data.ChallengeInfo, "id");
		// NPC and drop rows stay as plain lists; getNpcDataById scans the NPC list linearly.
		challengeNpcList		= data.ChallengeNpcInfo;
		challengeDropList		= data.ChallengeDropInfo;
		GoodsDictionary			= Data.ListToDic<GoodsInfoData>(data.GoodsInfo, "id");
		herostarDictionary		= Data.ListToDic<HeroStarInfoData>(data.HeroStarInfo, "star");
		herorankDictionary		= Data.ListToDic<HeroRankInfoData>(data.HeroRankInfo, "id");
		corplevelDictionnary	= Data.ListToDic<CorpLevelInfoData>(data.CorpLevelInfo, "level");
		equipAttrDictionary	= Data.ListToDic<EquipAttributeInfoData>(data.EquipAttributeInfo, "id");
		equipEnchantDictionary=Data.ListToDic<EquipEnchantInfoData>(data.EquipEnchantInfo, "id");
		equipFormationDictionary	= Data.ListToDic<EquipFormationInfoData>(data.EquipFormationInfo, "id");
		skilljsonDictionary	= Data.ListToDic<SkillJsonInfoData>(data.SkillJsonInfo, "id");
        skillDictionnary = Data.ListToDic<SkillInfoData>(data.SkillInfo, "id");
        skillActionDictionnary = Data.ListToDic<SkillActionInfoData>(data.SkillActionInfo, "id");
		heroEffectDicitonry	= Data.ListToDic<EffectsInfoData>(data.EffectsInfo, "id");
        skillBuffDictionnary = Data.ListToDic<SkillBuffInfoData>(data.SkillBuffInfo, "id");
        skillBuffEffectDictionnary = Data.ListToDic<SkillBuffEffectInfoData>(data.SkillBuffEffectInfo, "id");
        skillDamageDictionnary = Data.ListToDic<SkillDamageInfoData>(data.SkillDamageInfo, "id");
        taskDictionnary = Data.ListToDic<TaskInfoData>(data.TaskInfo, "id");
		huarongDicitonry = Data.ListToDic<HuarongAwardInfoData>(data.HuarongAwardInfo, "id");

        // Chest rows stay as a list; resetting chestListDictionary makes getChestListAwards
        // rebuild its per-chest lists from this table.
        chestDictionnary = data.ChestInfo;	// 不需要做特别的dictionary
        chestListDictionary = new Dictionary<object, List<ItemData>>();
        
		signDictionary	= Data.ListToDic<SignInInfoData>(data.SignInInfo, "id");

        achievementDictionary           = Data.ListToDic<AchievementInfoData>(data.AchievementInfo, "id");
        achievementRewardDictionary     = Data.ListToDic<AchievementRewardInfoData>(data.AchievementRewardInfo, "id");
		summonerSkillDicitonry			= Data.ListToDic<SummonerSkillOpenInfoData>(data.SummonerSkillOpenInfo, "id");
        unionDictionary = Data.ListToDic<GuildInfoData>(data.GuildInfo, "id");
        talentDictionary = Data.ListToDic<TalentInfoData>(data.TalentInfo, "id");
        talentLevelDictionary = Data.ListToDic<TalentLevelInfoData>(data.TalentLevelInfo, "id");
        systemOpenDictionary = Data.ListToDic<SystemOpenInfoData>(data.SystemOpenInfo, "id");
		summonerriftAwardInfoData = Data.ListToDic<SummonerriftAwardInfoData>(data.SummonerriftAwardInfo, "id");
		descriptionDictionary			= Data.ListToDic<DescriptionInfoData>(data.DescriptionInfo, "id");

		// Given two field names, as are YuanRefresh and the exclusive weapon attributes below.
		SummonerSkillLeveDicitonry = Data.ListToDic<SummonerSkillLevelInfoData>(data.SummonerSkillLevelInfo, "summonerSkill","level");
		chargeDictionary			= Data.ListToDic<ChargeInfoData>(data.ChargeInfo, "id");
		mailTemplateDictionary 		= Data.ListToDic<PostInfoData>(data.PostInfo, "id");
		errorDictionary 			= Data.ListToDic<ErrorMessagesInfoData>(data.ErrorMessagesInfo, "errorcode");
		voiceDictionary 			= Data.ListToDic<VoiceInfoData>(data.VoiceInfo,"id");
        SevenDayDicionary			= Data.ListToDic<SevenDaysInfoData>(data.SevenDaysInfo, "id");

		YuanInitialInfoDicionary 	= Data.ListToDic<YuanInitialInfoData>(data.YuanInitialInfo, "id");
        YuanRefreshDictionary = Data.ListToDic<YuanRefreshInfoData>(data.YuanRefreshInfo, "heroId", "yuanHero");
		// Optional tables: when one is missing from the payload, the dictionary keeps its previous
		// value, which is null on the first load.
		if(data.CircusAwardInfo != null)//如果没有马戏团时可以为null
		{
            CircusAwardDictionary = Data.ListToDic<CircusAwardInfoData>(data.CircusAwardInfo, "id");
		}
		if(data.ExclusiveAttributeInfo != null)
		{
			// ExclusiveLevelInfo is read only when ExclusiveAttributeInfo is present.
			ExclusiveDictinary = Data.ListToDic<ExclusiveAttributeInfoData>(data.ExclusiveAttributeInfo, "weaponId", "weaponLevel");
			ExclusiveLevelDictinary = Data.ListToDic<ExclusiveLevelInfoData>(data.ExclusiveLevelInfo, "level");
		}
		if(data.WorldBossExtraInfo != null)
		{
			worldBossExtraInfo = Data.ListToDic<WorldBossExtraInfoData>(data.WorldBossExtraInfo,"id");
		}
		if(data.WorldBossAwardInfo != null)
		{
			worldBossAwardInfo = Data.ListToDic<WorldBossAwardInfoData>(data.WorldBossAwardInfo,"id");
		}
    }

    /// <summary>
    /// Returns default(T) for a missing key instead of throwing. Keys are objects, so the type must
    /// match the stored key: a boxed int 5 and a boxed long 5 are different keys.
    /// </summary>
    public T Get<T>(Dictionary<object, T> source, object key)
    {
        T v;
        source.TryGetValue(key,out v);
        return v;
    }

	public static bool readFile
	{
		get {return mReadFile;}
		set {mReadFile = value;}
	}

    /// <summary>
    /// Scans from the end, so when ids repeat the last row wins. It returns what Data.CreateObject
    /// builds from the matched row, or null when no row matches.
    /// </summary>
    public ChallengeNpcInfoData getNpcDataById(int sid)
    {
        int i = challengeNpcList.Count;
        while (--i >= 0 )
        {
            if (challengeNpcList[i].id == sid)
            {
                return Data.CreateObject<ChallengeNpcInfoData>(challengeNpcList[i]);
            }
        }
        return null;
    }

    /// <summary>
    /// Results are cached per buff id in dataCache.Instance.buffEffect, empty lists included, so an
    /// id with no effects is scanned only once. SetData does not clear this cache.
    /// </summary>
    public List<SkillBuffEffectInfoData> getDataByBuffId(int id)
    {
        if (dataCache.Instance.buffEffect.ContainsKey(id))
            return dataCache.Instance.buffEffect[id];
        List<SkillBuffEffectInfoData> re = new List<SkillBuffEffectInfoData>();
        foreach (var kv in skillBuffEffectDictionnary)
        {
            if (kv.Value.buffId == id)
            {
                re.Add(kv.Value);
            }
        }
        dataCache.Instance.buffEffect.Add(id, re);

        return re;
    }


    /// <summary>
    /// Looks up through Instance rather than this, and returns npcDesc for a matching id or an
    /// empty string otherwise.
    /// </summary>
    public string getDescFromId(int id)
    {
		DescriptionInfoData data;

		if(Instance.descriptionDictionary.TryGetValue(id,out data))
		{
			return data.npcDesc;
		}
		return string.Empty;
    }

    /** 获取某个chest的奖励列表 */
    public List<ItemData> getChestListAwards(int chestId)
    {
        // Cached per chestId; the first call scans the whole chest table and keeps the result even
        // when it is empty.
        if (chestListDictionary.ContainsKey(chestId))
        {
            return chestListDictionary[chestId];
        }

        List<ItemData> list = new List<ItemData>();
        foreach (var v in chestDictionnary)
        {
            if (v.chestId == chestId)
            {
                // Each matching row becomes one ItemData, in table order.
                list.Add(ItemData.CreateFrom(v.itemType, v.itemId, v.itemNum));
            }
        }

        chestListDictionary.Add(chestId, list);

        return list;
    }
}
