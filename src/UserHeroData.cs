/*
 * Holds one hero's runtime state on top of UserHeroDataBase and derives what is shown about it:
 * sort order, skills, star and rank checks, level-ups from experience, and the attribute and
 * battle-number totals. Related records such as equipment, runes, sworn partners and the exclusive
 * weapon live in the Profile returned by GetRoot. They are found by scanning its lists for this
 * hero's id. CalculateAllProperty is the entry point for stats: it fills baseattr, runs the four
 * Caluelate*Property methods to fill their arrays and battle sub-totals, then CaluAll sums
 * everything into allattr and refreshes battleNum. EquipPositonData and HeroRunePositonData each
 * describe a single equipment or rune slot.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class UserHeroData : UserHeroDataBase
{
    /// <summary>
    /// 英雄最高特工值
    /// </summary>
    public const int MAXPOWER = 1000;
    public const int HURRONG_INIT = 99999999;
    /// <summary>
    /// Cached rank record filled lazily by getHeroRank; it stays null when no herorankDictionary
    /// entry matches this hero's id and rank.
    /// </summary>
    private HeroRankInfoData _herorank;
    private int _battleNum = 0;
    /// <summary>
    /// Equipment and rune contributions to battleNum, written by CaluelateEqProperty and
    /// CaluelateRuneProperty; countBattleNum reads whatever they last stored, so those must run
    /// before it.
    /// </summary>
    private float equipBattleNum = 0;
    private int runeBattleNum = 0;
    /// <summary>
    /// Length of every attribute array below; each index is one property, and its display name is
    /// the Localization key "property" followed by the index.
    /// </summary>
    public static int ATTR_NUM = 13;//属性的数量
    
    public ObscuredFloat[] baseattr;//基础属性数值

    public ObscuredFloat[] equipattr;//装备属性数值
    
    public ObscuredFloat[] runeattr;//符文属性数值

    public ObscuredFloat[] swornattr;//结义属性数值

    public ObscuredFloat[] exclusiveattr;//专属武器属性数值

    public ObscuredFloat[] otherattr;//其他属性数值


    /// <summary>
    /// Per property, baseattr plus otherattr, filled by CaluAll; otherattr by then holds the four
    /// bonus arrays summed, with star scaling on the first five indices.
    /// </summary>
    public ObscuredFloat[] allattr;//属性总和数值

    /// <summary>
    /// Copy of the HP entry of allattr, set at the end of CaluAll.
    /// </summary>
    public ObscuredFloat hpall;

    public HeroRankInfoData Herorank
    {
        get
        {
            return _herorank;
        }
        set
        {
            _herorank = value;
        }
    }
    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public static int CompareFunc(UserHeroData a, UserHeroData b)
    {
        //比较等级
        if (a.level < b.level)
        {
            // Negative means a sorts first, so the higher level comes first: a at level 10 against
            // b at 12 returns 1 and b goes ahead; star and rank break ties the same way, then the
            // lower id comes first.
            return 1;
        }
        if (a.level > b.level)
        {
            return -1;
        }

        //比较星级
        if (a.star < b.star)
        {
            return 1;
        }
        if (a.star > b.star)
        {
            return -1;
        }

        //比较进阶
        if (a.rank < b.rank)
        {
            return 1;
        }
        if (a.rank > b.rank)
        {
            return -1;
        }

        //比较Id
        if (a.id > b.id)
        {
            return 1;
        }
        if (a.id < b.id)
        {
            return -1;
        }

        // Only reached when level, star, rank and id all match.
        return 0;
    }
    
    /// <summary>
    /// Moves the hero with id 8 behind every other hero and treats all other pairs as equal,
    /// leaving their relative order to the sort that uses it.
    /// </summary>
    public static int GuideCompareFunc(UserHeroData a, UserHeroData b)
    {
        //比较Id
        if (a.id == 8 && b.id != 8)
        {
            return 1;
        }
        if (a.id != 8 && b.id == 8)
        {
            return -1;
        }

        return 0;
    }


    /// <summary>
    /// 获取信息
    /// </summary>
    /// <returns></returns>
    public HeroInfoData GetheroInfo()
    {
        // Uses the dictionary indexer directly, so an id missing from heroDictionary throws
        // KeyNotFoundException; getSkills, getHeroStar and CalculateAllProperty all go through
        // here.
        return StaticData.Instance.heroDictionary[id];
    }
    /// <summary>
    /// 获取技能列表
    /// </summary>
    /// <returns></returns>
    public List<SkillInfoData> getSkills()
    {
        HeroInfoData heroData = GetheroInfo();
        return SkillInfoData.generSkillData(heroData.skillId, -1);
    }

    /// <summary>
    /// 获取已开启技能列表
    /// </summary>
    /// <returns></returns>
    public List<SkillInfoData> getOwnSkills()
    {
        HeroInfoData heroData = GetheroInfo();
        // getRankColor()+1 gives back the rank record's color (color 3 gives 2, plus 1 is 3), or 1
        // when no rank record exists.
        return SkillInfoData.generSkillData(heroData.skillId, getRankColor() + 1);
    }
    public int[] getSkillsLevel()
    {
        // The order fixes the mapping used by canSkillLvup and countBattleNum: a skill at position
        // p reads index p-1, so position 1 is aSkillLevel and positions 2 to 4 are pSkillLevel_1
        // to pSkillLevel_3.
        var arr = new int[]{ aSkillLevel, pSkillLevel_1,pSkillLevel_2, pSkillLevel_3 };
        return arr;
    }
    public void setSkillsLevel(int t)
    {
        aSkillLevel = 1;
        pSkillLevel_1 = 1;
        pSkillLevel_2 = 1;
        pSkillLevel_3 = 1;
    }
    /// <summary>
    /// 获取下一星的信息
    /// </summary>
    /// <returns></returns>
    public HeroStarInfoData getHeroStar(bool next = false)
    {
       // With next true this looks up star+1; canStarup treats a null result as no further star.
       return GetheroInfo().getHeroStar(next == false?star:star+1);
    }
    /// <summary>
    /// 是否可以升星
    /// </summary>
    /// <returns></returns>
    public bool canStarup()
    {
        HeroStarInfoData heroStarInfo = getHeroStar(true);
        // The soul count comes from GetOwnNum with type 1 and the hero's soul id; owning exactly
        // soulUpNum is enough.
        int ownSoul = Profile.Instance.GetOwnNum(1, GetheroInfo().soul);
        return heroStarInfo != null && ownSoul >= heroStarInfo.soulUpNum;
    }

    /// <summary>
    /// 檢查是否能穿戴
    /// </summary>
    /// <returns></returns>
       public bool canShowWear()
    {  
        List<EquipPositonData> equirPosList = GetEquipsinfo();
        foreach (EquipPositonData equipPos in equirPosList)
        {
            // One wearable slot is enough; an empty slot list, as when no rank data exists, gives
            // false.
            if (equipPos.checkCanWear()) return true;
        }
        return false;

    }
    /// <summary>
    /// 是否可以进阶
    /// </summary>
    /// <returns></returns>
    public bool canRankup()
    {
        // Both limits come from HeroRankInfoData; the equipment count is how many of the root
        // profile's equips carry this hero id, not which slots they fill.
        if (rank >= HeroRankInfoData.RANKMAX_NUM) return false;
        if (GetEquipsAll().Count < HeroRankInfoData.RANKEQUIP_NUM) return false;
        return true;
    }
    /// <summary>
    /// 是否可以技能升级
    /// </summary>
    /// <returns></returns>
    public bool canSkillLvup()
    {
        int skillPoint = Profile.Instance.user.GetCurSkillPoint();
        if (skillPoint <= 0) return false;
        //技能
        List<SkillInfoData> skilllist = getOwnSkills();
        foreach (SkillInfoData skill in skilllist)
        {
            // Example: hero level 30, levelCompensation 5 and skill level 24 give 24 < 25, so an
            // upgrade is possible; position 0 skills are skipped because they have no entry in
            // getSkillsLevel.
            if (skill.position > 0 && getSkillsLevel()[skill.position - 1] < this.level - skill.levelCompensation)
                return true;
        }
        return false;
    }
    /// <summary>
    /// 增加经验
    /// </summary>
    public bool AddExp(int v)
    {
        // Experience is added even when v is zero or negative, but only a positive gain tries to
        // level up.
        this.exp += v;
        bool isUp = false;

        if (v > 0)
        {
            isUp = CheckLevelup();
        }

        if (isUp)
        {
            //如果图鉴打开中，那么直接播放升级动画
            if (PackageItemUsePop.instance != null )
            {
                PackageItemUsePop.instance.checkLevelUp = true;
            }
            // Level feeds the base stats, so attributes and battleNum are rebuilt after any level
            // gain.
            CalculateAllProperty();
            DelayPlaySound.playSoundNow((int)SoundByName.upgrade);
        }
        return isUp;
    }

    public bool CheckLevelup()
    {
        //如果经验够升级的话，进行升级操作
        bool isUp = false;
        // Levels up while exp covers this level's heroExp and the new level would not pass the
        // player's own level. Example: level 5 needing 100, level 6 needing 120, exp 250, player
        // level 7: 5 to 6 leaves 150, 6 to 7 leaves 30, then 8 exceeds 7 and the loop stops.
        while (this.exp >= CorpLevelInfoData.GetLevelInfo(this.level).heroExp && this.level + 1 <= Profile.Instance.user.level)
        {
            {
                CorpLevelInfoData currentLevelInfo = CorpLevelInfoData.GetLevelInfo(this.level);
                this.level++;
                this.exp -= currentLevelInfo.heroExp;
                isUp = true;
            }
        }

        // Clamps leftover exp to the current level's requirement, so a hero held at the player's
        // level keeps at most one full bar; 500 exp at a level needing 120 is cut to 120.
        this.exp = Mathf.Min(this.exp, CorpLevelInfoData.GetLevelInfo(this.level).heroExp);

        return isUp;
    }

    public CorpLevelInfoData GetLevelInfo()
    {
        return CorpLevelInfoData.GetLevelInfo(level);
    }

    public HeroRankInfoData getHeroRank()
    {
        // Linear scan over all rank records matching both rank and hero id; a hit is cached in
        // _herorank and reused until Herorank is assigned, while a miss leaves null so the scan
        // repeats on the next call.
        if (_herorank == null)
        {
            //查找rank等级
            foreach (var heroRankInfo in StaticData.Instance.herorankDictionary.Values)
            {
                if (heroRankInfo.rank == rank && heroRankInfo.heroId == id)
                {
                    _herorank = heroRankInfo;
                    break;
                }
            }
        }

        return _herorank;
    }

    public Profile GetRoot()
    {
        // Heroes with no root belong to Profile.Instance; otherwise root is cast with as, which
        // yields null when it is not a Profile.
        return this.root == null ? Profile.Instance : this.root as Profile;
    }

    public List<UserEquipData> GetEquipsAll()
    {
        int p = GetRoot().userEquip.Count;
        List<UserEquipData> userEquipList = new List<UserEquipData>();
        for (var i = 0; i < p; i++)
        {
            UserEquipData userEquip = GetRoot().userEquip[i];
            // Ownership of an equip is its heroId field; slot position is not checked here.
            if (userEquip.heroId == id)
                userEquipList.Add(userEquip);
        }

        return userEquipList;
    }

    /// <summary>
    /// 获取所有符文数据
    /// </summary>
    /// <returns></returns>
    public List<UserRuneData> GetRunesAll()
    {
        List<UserRuneData> userEquipList = new List<UserRuneData>();
        // A null rune list yields an empty result; a rune belongs to this hero when its bind field
        // equals the hero id.
        if (GetRoot().userRuneList != null)
        {
            var count = GetRoot().userRuneList.Count;
            for (var i = 0; i < count; i++)
            {
                UserRuneData userRune = GetRoot().userRuneList[i];
                if (userRune.bind == id)
                    userEquipList.Add(userRune);
            }
        }
        return userEquipList;
    }

    /// <summary>
    /// 获取所有结义英雄
    /// </summary>
    /// <returns></returns>
    public List<UserHeroData> getSwornsAll()
    {
        List<UserHeroData> uhdList = new List<UserHeroData>();
        UserSwornData swornData = getSwornInfo();
        if (swornData != null)
        {
            int[] heroIdList = swornData.heroIdList();
            foreach (int hi in heroIdList)
            {
                // When the root profile belongs to a different user than Profile.Instance,
                // partners come from that profile's swornHero list; otherwise they are looked up
                // among the current player's heroes, skipping ids not found.
                if (Profile.Instance.user.id != GetRoot().user.id)
                {
                    foreach (UserHeroData swhero in GetRoot().swornHero)
                    {
                        // Every swornHero entry with a matching id is added, so a duplicated entry
                        // appears twice.
                        if (swhero.id == hi)
                        {                        
                            uhdList.Add(swhero);
                        }
                    }
                }
                else
                {
                    var h = Profile.Instance.getHeroDataById(hi);
                    if(h != null)
                        uhdList.Add(h);
                }
            }
        }
        
        return uhdList;
    }
    /// <summary>
    /// 获取结义信息
    /// </summary>
    /// <returns></returns>
    public UserSwornData getSwornInfo()
    {
        // Returns the first sworn record for this hero id, or null when the list is null or holds
        // none.
        if (GetRoot().userSworn != null)
        {
            var count = GetRoot().userSworn.Count;
            for (var i = 0; i < count; i++)
            {
                UserSwornData userSworn = GetRoot().userSworn[i];
                if (userSworn.heroId == id)
                    return userSworn;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取专属武器信息
    /// </summary>
    /// <returns></returns>
    public UserWeaponData getExclusiveWeaponInfo()
    {
        // Returns the first weapon record bound to this hero id, or null when the list is null or
        // holds none.
        if (GetRoot().userWeapon != null)
        {
            var count = GetRoot().userWeapon.Count;
            for (var i = 0; i < count; i++)
            {
                UserWeaponData userWeapon = GetRoot().userWeapon[i];
                if (userWeapon.heroId == id)
                    return userWeapon;
            }
        }
        return null;
    }

    public void RemoveEquipsAll()
    {
        List<UserEquipData> userEquipList = GetRoot().userEquip;
        // Removes in place from the root list; i-- re-reads the slot the next element shifted
        // into, otherwise consecutive equips of this hero would be skipped.
        for (var i = 0; i < userEquipList.Count; i++)
        {
            UserEquipData userEquip = userEquipList[i];
            if (userEquip.heroId == id)
            {
                userEquipList.Remove(userEquip);
                i--;
            }
        }
    }

    public List<EquipPositonData> GetEquipsinfo()
    {
        // Fills the rank cache before reading _herorank directly; with no rank record an empty
        // list comes back.
        if (_herorank == null)
        {
            getHeroRank();
        }
        List<EquipPositonData> equirPosList = new List<EquipPositonData>();

        if (_herorank == null) return equirPosList;

        int[] ids = _herorank.GetRankEquipIds();
        for (var i = 0; i < ids.Length; i++)
        {
            EquipPositonData equipPos = new EquipPositonData();
            // Positions are 1-based; an id of zero or below leaves equipinfo null, and a positive
            // id missing from equipDictionary throws.
            equipPos.postion = i + 1;
            equipPos.hero = this;
            equipPos.equipinfo = ids[i] <= 0 ? null : StaticData.Instance.equipDictionary[ids[i]];
            equirPosList.Add(equipPos);
        }
        return equirPosList;
    }

    public int getRankColor()
    {
        HeroRankInfoData heroRankInfo = getHeroRank();
        return heroRankInfo == null ? 0 : heroRankInfo.color - 1;
    }

    public string getRankNumber()
    {
        HeroRankInfoData heroRankInfo = getHeroRank();
        int s = heroRankInfo == null ? 0 : heroRankInfo.extra;
        // Extra 0, or no rank record, gives an empty string; extra 2 gives +2.
        return s == 0 ? string.Empty : ("+" + s);
    }

    public static string getAttrName(float[] proarr)
    {
        string txt=string.Empty ;
        bool isNull = true;
        for(int i=0;i<proarr.Length;i++)
        {
            float perce = proarr[i];
            // Only positive entries are listed, one line each; index 10 is multiplied by 1000
            // before numOut formats it, so 0.05 becomes 50. With nothing positive, the localized
            // propetynull text is returned instead.
            if(perce>0)
            {
                isNull = false;
                if(i==10)
                {
                    txt = txt + Localization.Get("property" + i) + " +" + Function.numOut(perce * 1000) + "\n";
                }
                else
                {
                    txt = txt + Localization.Get("property" + i) + " +" + Function.numOut(perce) + "\n";
                }              
            }
        }
        return isNull ? Localization.Get("propetynull") : txt;
    }
    #region 客户端临时数据，无需保存
    public int battleNum
    {
        get
        {
            // Zero doubles as the not-computed mark, so a hero whose computed battle number is 0
            // is recomputed on every read.
            if (this._battleNum == 0)
            {
                this.countBattleNum();
            }
            return this._battleNum;
        }
        set
        {
            _battleNum = value;
            return;
        }
    }
    /// <summary>
    /// 计算带入数
    /// </summary>
    public void countBattleNum()
    {
        float skillNum = 0.0f;
        List<SkillInfoData> skills = getOwnSkills();
        int i = 0;
        int len = skills.Count;
        for (i=0; i < len; ++i)
        {
            var v = skills[i];
            // Position 0 skills count the hero level, others their own level from getSkillsLevel;
            // each also adds its levelCompensation.
            skillNum += (v.position == 0 ? this.level : getSkillsLevel()[v.position - 1]) + v.levelCompensation;
        }

        float swornNum = 0;
        if (Global.swornFlag)
        {
            float starall = 0;
            float rankall = 0;
            var swornls = getSwornsAll();
           
            for (i = 0; i < swornls.Count; ++i)
            {
                var v = swornls[i];
                starall += v.star;
                rankall += v.rank;
            }

            // Example: partners with stars 3 and 4 and ranks 2 and 5 give 8.75 * (15*7 + 12*7) =
            // 8.75 * 189 = 1653.75.
            swornNum = 8.75f * (15f * starall + 12f * rankall);
        }

        float exclusiveNum = 0;
        if (Global.exclusiveFlag)
        {
            UserWeaponData uwd = getExclusiveWeaponInfo();
            if (uwd != null)
            {
                exclusiveNum = uwd.getInfo().ability;
            }
        }
        
        // Example: level 10, rank ability 200, no equip, rune, sworn or exclusive value, skillNum
        // 100, star addition 1 and talentPoint 0 give (1000 + 200) * 1.1 / 7.35 = 179.59, rounded
        // to 180. Each talent point adds 0.3 percent. getHeroRank and getHeroStar must return
        // records here, or a NullReferenceException follows.
        this.battleNum = Mathf.RoundToInt((100 * this.level + this.getHeroRank().ability + equipBattleNum + runeBattleNum + swornNum + exclusiveNum) * (1 + skillNum / UserHeroData.MAXPOWER) * this.getHeroStar().addition * (1 + this.GetRoot().user.talentPoint * 0.003f) / 7.35f);

        // Only heroes of the logged-in player update the battle-number achievement.
        if(this.GetRoot().user.id == Profile.Instance.user.id)
            Profile.Instance.updateAchieveNum((int)AchieveInfoData.ACHIEVETYPE.BATTLENUM, Profile.Instance.GetAchieveBattleNum());
    }
    /// <summary>
    /// 计算所有属性
    /// </summary>
    public void CalculateAllProperty()
    {
        {
            // Each of the first five stats is floor((rank value + level * per-level step) * star
            // multiplier): rank hp 500, hpStep 20, level 10 and hpAddition 1.2 give (500 + 200) *
            // 1.2 = 840. The remaining properties come straight from the rank record.
            HeroInfoData heroInfo = this.GetheroInfo();
            HeroRankInfoData rankInfo = this.getHeroRank();
            HeroStarInfoData starInfo = this.getHeroStar();
            baseattr = new ObscuredFloat[ATTR_NUM];
            // otherattr is allocated only here, so CaluAll, and any Caluelate*Property call with
            // caluall true, needs this method to have run first.
            otherattr = new ObscuredFloat[ATTR_NUM];
            baseattr[(int)PropertyType.HP] = Mathf.FloorToInt((rankInfo.hp + level * heroInfo.hpStep) * starInfo.hpAddition);
            baseattr[(int)PropertyType.DMG] = Mathf.FloorToInt((rankInfo.dmg + level * heroInfo.dmgStep) * starInfo.dmgAddition);
            baseattr[(int)PropertyType.ARMOR] = Mathf.FloorToInt((rankInfo.armor + level * heroInfo.armorStep) * starInfo.armorAddition);
            baseattr[(int)PropertyType.POWER] = Mathf.FloorToInt((rankInfo.power + level * heroInfo.powerStep) * starInfo.powerAddition);
            baseattr[(int)PropertyType.MR] = Mathf.FloorToInt((rankInfo.mr + level * heroInfo.mrStep) * starInfo.mrAddition);
            baseattr[(int)PropertyType.PHYSICALLIFESTEAL] = rankInfo.physicalLifeSteal;
            baseattr[(int)PropertyType.MAGICLIFESTEAL] = rankInfo.magicLifeSteal;
            baseattr[(int)PropertyType.ARMORPENETRATION] = rankInfo.armorPenetration;
            baseattr[(int)PropertyType.MAGICPENETRATION] = rankInfo.magicPenetration;
            baseattr[(int)PropertyType.CRITICALSTRIKECHANCE] = rankInfo.criticalStrikeChance;
            baseattr[(int)PropertyType.ATTACKSPEED] = rankInfo.attackSpeed;
            baseattr[(int)PropertyType.HPREGEN] = rankInfo.hpRegen;
            baseattr[(int)PropertyType.ENERGYREGEN] = rankInfo.energyRegen;
            // Order matters: the four bonus arrays and equipBattleNum and runeBattleNum must be
            // filled before CaluAll sums them and recomputes battleNum.
            this.CaluelateEqProperty();
            this.CaluelateRuneProperty();
            this.CaluelateSwornProperty();
            this.CaluelateExclusiveProperty();
            this.CaluAll();
        }
    }
    private float getPropertyById(int property)
    {
        return (float)baseattr[property] + (float)otherattr[property] ;
    }
    /// <summary>
    /// 计算全部属性数值
    /// </summary>
    private void CaluAll()
    {

        HeroStarInfoData starInfo = this.getHeroStar();

        allattr = new ObscuredFloat[ATTR_NUM];
        for (int i = 0; i < ATTR_NUM; i++)
        {
            // Only indices 0 to 4 get the star multiplier from getAddition; the other bonuses are
            // summed unscaled.
            if (i < 5)
            {
              otherattr[i] = ((float)equipattr[i] + (float)runeattr[i] + (float)swornattr[i] + (float)exclusiveattr[i]) * starInfo.getAddition(i);
            }
            else
            {
              otherattr[i] = ((float)equipattr[i] + (float)runeattr[i] + (float)swornattr[i] + (float)exclusiveattr[i]);
            }
          
            float num = getPropertyById(i);
            allattr[i] = num;

        }

        hpall = allattr[(int)PropertyType.HP] ;
        // battleNum is refreshed after every full sum, so a partial recalculation with caluall
        // true also updates it.
        countBattleNum();
        
    }

    /// <summary>
    /// 计算装备属性数值
    /// </summary>
    public void CaluelateEqProperty(bool caluall = false)
    {
        equipattr = new ObscuredFloat[ATTR_NUM];
        List<UserEquipData> equipList = GetEquipsAll();
        equipBattleNum = 0;
        foreach (UserEquipData equip in equipList)
        {
            // Each equip adds ability * (1 + level / 5) in float math: ability 100 at level 3 adds
            // 160.
            equipBattleNum += equip.GetInfo().ability*(1.0f+equip.level/5.0f);

            for (int j = 0; j < equip.Propertyattr.Length; j++)
            {

                // Zero and negative entries are ignored.
                if (equip.Propertyattr[j] > 0)
                {
                    equipattr[j] = (float)equipattr[j] + equip.Propertyattr[j];
                }
            }
        }
        if (caluall)
        {
            CaluAll();
        }
    }

    /// <summary>
    /// 计算符文属性数值
    /// </summary>
    public void CaluelateRuneProperty(bool caluall = false)
    {
        runeattr = new ObscuredFloat[ATTR_NUM];
        runeBattleNum = 0;
        List<UserRuneData> runeList = GetRunesAll();
        foreach (UserRuneData userequipData in runeList)
        {
            var attrs = userequipData.getItemInfo().PropertyattrInfo;
            // Runes add their ability unscaled, unlike equips.
            runeBattleNum += userequipData.getItemInfo().ability;

            for (int j = 0; j < attrs.Length; j++)
            {

                if (attrs[j] > 0)
                {
                    runeattr[j] =(float) runeattr[j] + attrs[j];
                }
            }
        }

        if (caluall)
        {
            CaluAll();
        }
    }

    /// <summary>
    /// 计算结义属性
    /// </summary>
    public void CaluelateSwornProperty(bool caluall = false)
    {
        swornattr = new ObscuredFloat[ATTR_NUM];
        // With the flag off the array stays all zero, so CaluAll adds nothing for sworn partners.
        if (!Global.swornFlag) return;

        List<UserHeroData> swornList = getSwornsAll();
        foreach (UserHeroData hero in swornList)
        {
            if (hero != null)
            {
                float[] attrs = hero.GetheroInfo().GetSwornattrInfo(hero.star, hero.rank);

                for (int j = 0; j < attrs.Length; j++)
                {
                    if (attrs[j] > 0)
                    {
                        swornattr[j] =(float)swornattr[j] + attrs[j];
                    }
                }
            }
        }
        if (caluall)
        {
            CaluAll();
        }
    }

    /// <summary>
    /// 计算专属武器属性
    /// </summary>
    public void CaluelateExclusiveProperty(bool caluall=false)
    {
        exclusiveattr = new ObscuredFloat[ATTR_NUM];
        // Same for the exclusive weapon. basicId and exclusiveId are 1-based property indices, and
        // the exclusive bonus applies only when checkHasHero accepts this hero.
        if (!Global.exclusiveFlag) return;

        UserWeaponData weapon = getExclusiveWeaponInfo();
        if (weapon != null)
        {
            ExclusiveAttributeInfoData exclusiveInfo = weapon.getInfo();
                    exclusiveattr[exclusiveInfo.basicId-1] = (float)exclusiveattr[exclusiveInfo.basicId - 1]+ exclusiveInfo.basicAttribute; 
                    if (exclusiveInfo.checkHasHero(id))
                        exclusiveattr[exclusiveInfo.exclusiveId-1] =(float) exclusiveattr[exclusiveInfo.exclusiveId -1]+ exclusiveInfo.exAttribute;
        }
        if (caluall)
        {
            CaluAll();
        }
    }
    #endregion



    public List<string> generRunAttrTip(ObscuredFloat[] preattr)
    {
        List<string> calist = new List<string>();
        for (int i = 0; i < preattr.Length; i++)
        {
            // Lists only properties that rose against preattr; index 10 is scaled by 1000 and
            // every gain is rounded, so a gain of 0.012 there shows +12.
            float num = (float)allattr[i] - (float)preattr[i];
            if (num > 0)
            {
                if (i == 10) num *= 1000;
                calist.Add(Localization.Get("property" + i) + "+" + Mathf.RoundToInt(num));
            }
        }
        return calist;
    }
}

/// <summary>
/// 装备位置信息
/// </summary>
public class EquipPositonData
{
    /// <summary>
    /// One equipment slot of the hero's current rank, built by GetEquipsinfo; equipinfo is null for
    /// a slot id of zero or below.
    /// </summary>
    public EquipInfoData equipinfo;//装备信息
    public int postion;//位置
    public UserHeroData hero;
    /// <summary>
    /// 获取玩家的装备数据
    /// </summary>
    /// <returns></returns>
    public UserEquipData getUserEquip()
    {
        // Finds what the player has equipped in this slot for this hero, always through
        // Profile.Instance even when the hero has another root.
        return Profile.Instance.GetEquipByPos(postion, hero.id);
    }
    /// <summary>
    /// 是否能穿戴
    /// </summary>
    /// <returns></returns>
    public bool checkCanWear()
    {
        UserEquipData ued = getUserEquip();
        // A filled slot, or a slot without equipment data, is never wearable. Otherwise the hero
        // must reach the equipment's level, and the player must either have store data for it or
        // be able to synthesize one.
        if (ued != null) return false;
        if (equipinfo == null) return false;
        return hero.level >= equipinfo.level && (Profile.Instance.getStoreDataById(equipinfo.id) != null
            || equipinfo.checkCanSyn(1) == true);
    }
}

/// <summary>
/// 只生成蓝色符文洞
/// </summary>
public class HeroRunePositonData
{
    public int id;  
    public int runeid;//符文id
    public bool isLock;//是否解锁
    public int position;//位置
    public string name;//文字
    public UserRuneData runeData;
    public UserRuneData getRuneData()
    {
       // Scans the whole rune list and keeps the last entry matching both runeid and id; with no
       // match, the previous runeData value is returned unchanged.
       foreach(UserRuneData ud in Profile.Instance.userRuneList)
        {
            if(runeid==ud.runeid&&id==ud.id)
            {
                runeData = ud;
            }
        }
        return runeData;
    }
}
