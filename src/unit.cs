/*
 * Holds one battle combatant's stats and skills, filled from either a hero record or an NPC record
 * by the two setValues overloads. Each overload copies life and thirteen attributes, then turns
 * every owned skill into a skillsData. For each skill it resolves action, damage and buff from
 * StaticData, builds chained follow-up actions into secondSkills through setSecondSkill, files the
 * skill into a slot by its trigger and preloads its effect resources into dataCache. GetAttrById,
 * SetAttrById and GetOrignalAttr share one id scheme, 1 to 13, which matches allattr indexes 0 to
 * 12.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using CodeStage.AntiCheat.ObscuredTypes;

public class unit:eventListener
{
	/// <summary>
	/// This is a default only; both setValues overloads overwrite it with the full life value.
	/// </summary>
	public float maxLife = 1000;
	public float maxPowwer = 1000;
	public float moveSpeed = 17;

	/// <summary>
	/// Skills with trigger 1, sorted ascending by triggerVar once setValues finishes.
	/// </summary>
	public List<skillsData> skills = new List<skillsData>();
	
	/// <summary>
	/// Skills with trigger 3.
	/// </summary>
	public List<skillsData> skillBegin = new List<skillsData>();
	
	/// <summary>
	/// Skills with triggers 4, 5 and 6 each collect in their own list.
	/// </summary>
	public List<skillsData> skill4 = new List<skillsData>();

	public List<skillsData> skill5 = new List<skillsData>();

	public List<skillsData> skill6 = new List<skillsData>();

	/// <summary>
	/// Single slots for triggers 7, 24 and 8. When several skills share one of these triggers, the
	/// last one read wins.
	/// </summary>
	public skillsData skill7;

	public skillsData skill24;

	public skillsData skill8;
	
	/// <summary>
	/// Heroes fill this from trigger 2 or 23, and NPCs also accept triggers 10 to 14. Only the last
	/// match is kept.
	/// </summary>
	public skillsData activeSkill;
	public ArrayList skillList;

	/// <summary>
	/// Current life, which can start below maxLife in huarongdao, summoner and boss modes.
	/// </summary>
	public float life;
	/// <summary>
	/// dmgall through energyregen follow allattr indexes 1 to 12 and attribute ids 2 to 13.
	/// </summary>
	public float dmgall;
    public float armorall;
    public float powerall;
    public float mrall;
    public float dmgsteal;
    public float magicsteal;
    public float armorpenetrate;
    public float magicpenetrate;
    public float crit;
    public float attackspeed;
    public float hpregen;
    public float energyregen;

    /// <summary>
    /// Set this and SummonerSkillLevel before calling setValues. When true, each skill's action id
    /// may be replaced from the summoner level table.
    /// </summary>
    public bool isSummonerSkill;
    public int SummonerSkillLevel = 0;

    /// <summary>
    /// Follow-up actions keyed by action id, stored as a boxed int, so lookups must pass an int.
    /// Add throws on a repeated id.
    /// </summary>
    public Dictionary<object, skillsData> secondSkills = new Dictionary<object, skillsData>();
	public Dictionary<object, SkillBuffEffectInfoData> buffs = new Dictionary<object, SkillBuffEffectInfoData>();

	public Vector3 dir;
	public int status;
	public Vector3 target;

	/// <summary>
	/// Hero setup assigns this only in huarongdao mode; NPC setup takes it from iniNnergy.
	/// </summary>
	public int power;
	public int group;

	public float lastcd;

	/// <summary>
	/// Holds the hero id or the NPC id, whichever setValues received.
	/// </summary>
	public int heroId;
	/// <summary>
	/// A single setValues call fills one of hero and Npc. setSecondSkill, GetOrignalAttr and
	/// GetUnitType branch on whether hero is null.
	/// </summary>
	public UserHeroData hero;
	public ChallengeNpcInfoData Npc;

	public unit()
	{
	}

	/// <summary>
	/// Fills the unit from a hero. hero is assigned before the skill loop because setSecondSkill
	/// and the buff level lookup both read hero.getSkillsLevel.
	/// </summary>
	public void setValues(UserHeroData b)
	{			
		// Huarongdao keeps carried-over hp: huarongdaoHp 5000 gives life 5000, while 99999999 or
		// more falls back to allattr[0].
		if (BattleMain.Instance.modeId == UserFormationDataBase.TYPE_HUARONGDAO)
		{
			life = (b.huarongdaoHp < 99999999) ? b.huarongdaoHp : b.allattr[0];
            power = b.huarongdaoEnergy;
        }
		else if (BattleMain.Instance.modeId == UserFormationDataBase.TYPE_SUMMONER)
		{
			// Summoner mode reads life from the brother HP stored for the current group.
			var kae = Profile.Instance.userSummoner.GetKaelByHeroId(b.id, Profile.Instance.userSummoner.currentGroup);
			life = kae.GetBrotherHP(b.id);
		}
		else
			life = b.allattr[0];

		// allattr must hold at least 13 values in this fixed order. maxLife always takes index 0,
		// whatever life became.
		maxLife = b.allattr[0];
		dmgall = b.allattr[1];
		armorall = b.allattr[2];
		powerall = b.allattr[3];
		mrall = b.allattr[4];
		dmgsteal = b.allattr[5];
		magicsteal = b.allattr[6];
		armorpenetrate = b.allattr[7];
		magicpenetrate = b.allattr[8];
		crit = b.allattr[9];
		attackspeed = b.allattr[10];
		hpregen = b.allattr[11];
		energyregen = b.allattr[12];
		hero = b;
		heroId = hero.id;

		{
			List<SkillInfoData> ss = b.getOwnSkills();
			foreach (SkillInfoData ssd in ss)
			{
				// init parses the skill JSON. The result then takes its period, cooldown, range
				// and source record from the skill info.
				skillsData ss3 = skillsData.Instance.init(ssd.json);
				ss3.cd = ssd.period;
				ss3.coolCd = ssd.cooldown;
				// Stores an absolute time: Time.time 12.5 with iniCd 3 gives 15.5.
				ss3.coolCdCount = Time.time + ssd.iniCd;
				ss3.attackRange = ssd.range;
				ss3.skillInfo = ssd;

				// The key is the skill id and level, so skill 301 at level 2 gives "301_2". A hit
				// overwrites initialActionId on the SkillInfoData object itself, before the action
				// lookup below reads it.
				if (isSummonerSkill)
				{
					string id = ss3.skillInfo.id.ToString() + "_" + SummonerSkillLevel.ToString();
					if (StaticData.Instance.SummonerSkillLeveDicitonry.ContainsKey(id))
					{
						ssd.initialActionId = StaticData.Instance.SummonerSkillLeveDicitonry[id].initialActionId;
					}
				}

				// Dictionary indexer: an action id missing from the table throws
				// KeyNotFoundException. The damage and buff lookups below behave the same way.
				ss3.skillAction = StaticData.Instance.skillActionDictionnary[ssd.initialActionId];

				// A later value above 0 starts a chain of follow-up actions, built recursively; 0
				// or less means there is none.
				if (ss3.skillAction.later > 0)
				{					
					setSecondSkill(ss3.skillAction.later, ssd);
				}
				
				if (ss3.skillAction.damageId > 0)
					ss3.skillDamage = StaticData.Instance.skillDamageDictionnary[ss3.skillAction.damageId];

				if (ss3.skillAction.buffId > 0)
				{
					ss3.skillBuff = StaticData.Instance.skillBuffDictionnary[ss3.skillAction.buffId];
					ss3.skillBuffEffect = StaticData.Instance.getDataByBuffId(ss3.skillAction.buffId);
					// Skill positions are 1-based, so position 2 reads index 1 of the level array.
					int[] skillLevelArr = hero.getSkillsLevel();
					int level1 = skillLevelArr[ss3.skillInfo.position - 1];
					JSONNode jsonAnime = null;
					// The buff anime JSON is optional. When present it is parsed once and copied
					// onto every effect entry, and pos and each bone's pos and rot must each hold
					// three numbers.
					if (ss3.skillBuff.anime != null)
					{
						jsonAnime = JSON.Parse(ss3.skillBuff.anime);
					}

					for (int i = 0; i < ss3.skillBuffEffect.Count; i++)
					{
						if (ss3.skillInfo != null)
						{
							ss3.skillBuffEffect[i].levelCompensation = ss3.skillInfo.levelCompensation;
						}
						ss3.skillBuffEffect[i].skillLevel = level1;
						if (jsonAnime != null)
						{
							ss3.skillBuffEffect[i].res = jsonAnime["res"];
							ss3.skillBuffEffect[i].addOnsRes = jsonAnime["addOnsRes"];
							ss3.skillBuffEffect[i].actorRes = jsonAnime["actorRes"];
							ss3.skillBuffEffect[i].pos = new Vector3(jsonAnime["pos"][0].AsFloat, jsonAnime["pos"][1].AsFloat, jsonAnime["pos"][2].AsFloat);
							// Cleared first so the bone list holds only the bones from this JSON,
							// even if the entry was filled before.
							ss3.skillBuffEffect[i].bEffect.Clear();
							for (int ii = 0; ii < jsonAnime["bone"].Count; ii++)
							{
								boneEffect bone = new boneEffect();
								bone.name = jsonAnime["bone"][ii]["name"];
								bone.res = jsonAnime["bone"][ii]["res"];
								bone.pos = new Vector3(jsonAnime["bone"][ii]["pos"][0].AsFloat, jsonAnime["bone"][ii]["pos"][1].AsFloat, jsonAnime["bone"][ii]["pos"][2].AsFloat);
								bone.rotation = new Vector3(jsonAnime["bone"][ii]["rot"][0].AsFloat, jsonAnime["bone"][ii]["rot"][1].AsFloat, jsonAnime["bone"][ii]["rot"][2].AsFloat);
								ss3.skillBuffEffect[i].bEffect.Add(bone);
							}
						}
					}
				}

				// Trigger values are distinct, so a skill lands in at most one slot. Triggers not
				// listed here get no slot on this unit.
				if (ss3.skillAction.trigger == 2 || ss3.skillAction.trigger == 23)
				{
					activeSkill = ss3;
				}
				if (ss3.skillAction.trigger == 1)
					skills.Add(ss3);
				if (ss3.skillAction.trigger == 3)
					skillBegin.Add(ss3);
				if (ss3.skillAction.trigger == 4)
					skill4.Add(ss3);
				if (ss3.skillAction.trigger == 5)
					skill5.Add(ss3);
				if (ss3.skillAction.trigger == 6)
					skill6.Add(ss3);
				if (ss3.skillAction.trigger == 7)
					skill7 = ss3;
				if (ss3.skillAction.trigger == 8)
					skill8 = ss3;
				if (ss3.skillAction.trigger == 24)
					skill24 = ss3;

				// Preloads each event's effects into dataCache under Effects/. A res that is null,
				// empty, "null" or "gameObject" is skipped.
				foreach (skillsEvent e2 in ss3.events)
				{
					if (e2.res != null && e2.res != string.Empty && e2.res != "null" && e2.res != "gameObject")
					{
						string tmpRes = e2.res;
                        // Type 9 takes either one name or a comma list: "a,b" loads Effects/a and
                        // Effects/b.
                        if (e2.type==9)
                        {
                            var indexD = e2.res.IndexOf(",");
                            if (indexD!=-1)
                            {
                                string[] reslist = e2.res.Split(',');
                                foreach (var i in reslist)
                                {                                  
                                    dataCache.Instance.loadFightObjToCache("Effects/" + i, e2.scale);
                                }                            
                            }
                            else
                            {
                                dataCache.Instance.loadFightObjToCache("Effects/" + tmpRes, e2.scale);
                            }
                        }
                        else if(e2.type==20 || e2.type==21)
                        {
                            // Types 20 and 21 need at least four comma parts and load only the
                            // first four. Fewer parts throw IndexOutOfRangeException.
                            string[] reslist = e2.res.Split(',');
                            dataCache.Instance.loadFightObjToCache("Effects/" + reslist[0], e2.scale);
                            dataCache.Instance.loadFightObjToCache("Effects/" + reslist[1], e2.scale);
                            dataCache.Instance.loadFightObjToCache("Effects/" + reslist[2], e2.scale);
                            dataCache.Instance.loadFightObjToCache("Effects/" + reslist[3], e2.scale);
                        }
                        else if (e2.type == 25)
                        {
                            // Type 25 loads only the first two comma parts and needs at least two.
                            string[] reslist = e2.res.Split(',');
                            dataCache.Instance.loadFightObjToCache("Effects/" + reslist[0], e2.scale);
                            dataCache.Instance.loadFightObjToCache("Effects/" + reslist[1], e2.scale);
                        }
                        else if (e2.type == 13)
                        {
                            // Type 13 loads every comma part; any other type loads res whole.
                            string[] reslist = e2.res.Split(',');
                            foreach (var i in reslist)
                            {
                                dataCache.Instance.loadFightObjToCache("Effects/" + i, e2.scale);
                            }
                        }
                        else
                        {
                            dataCache.Instance.loadFightObjToCache("Effects/" + tmpRes, e2.scale);
                        }
							
					}
						
					// Collide, duplicate-collide and hit resources load at scale 1, whatever the
					// event's scale.
					if (e2.collideRes != null && e2.collideRes != string.Empty && e2.collideRes != "null")
					{
						dataCache.Instance.loadFightObjToCache("Effects/" + e2.collideRes, 1);
					}
						
					if (e2.duplicatCollideRes != null && e2.duplicatCollideRes != string.Empty && e2.duplicatCollideRes != "null")
					{
						dataCache.Instance.loadFightObjToCache("Effects/" + e2.duplicatCollideRes, 1);
					}
						
					if (e2.isHitRes != null && e2.isHitRes != string.Empty && e2.isHitRes != "null")
					{
						dataCache.Instance.loadFightObjToCache("Effects/" + e2.isHitRes, 1);
					}
				}
			}

			// Compare orders only pairs where both have trigger 1, which is everything this list
			// holds. List.Sort is unstable, so skills with equal triggerVar may swap.
			skills.Sort(Compare);
			
		}
	}

	/// <summary>
	/// Builds a follow-up action with an empty event list, so nothing is preloaded for it. It
	/// shares the parent's SkillInfoData and then recurses on its own later id.
	/// </summary>
	public void setSecondSkill(int id, SkillInfoData s)
	{
		skillsData sd = new skillsData();
		sd.events = new ArrayList();
		sd.skillInfo = s;
		sd.skillAction = StaticData.Instance.skillActionDictionnary[id];

		if (sd.skillAction.damageId > 0)
		{
			sd.skillDamage = StaticData.Instance.skillDamageDictionnary[sd.skillAction.damageId];
		}

		if (sd.skillAction.buffId > 0)
		{
			sd.skillBuff = StaticData.Instance.skillBuffDictionnary[sd.skillAction.buffId];
			sd.skillBuffEffect = StaticData.Instance.getDataByBuffId(sd.skillAction.buffId);
			JSONNode jsonAnime = null;
			int level;
			// NPC level is reduced by compensation: level 40 with compensation 5 gives 35. Heroes
			// instead use the skill's level, found by its 1-based position.
			if (hero == null) //npc
			{
				level = this.Npc.level - sd.skillInfo.levelCompensation;
			}
			else
			{
				var skillLevelArr = hero.getSkillsLevel();
				level = skillLevelArr[sd.skillInfo.position - 1];
			}
			if (sd.skillBuff.anime != null)
			{
				jsonAnime = JSON.Parse(sd.skillBuff.anime);
			}

			for (int i = 0; i < sd.skillBuffEffect.Count; i++)
			{
				if (sd.skillInfo != null)
				{
					sd.skillBuffEffect[i].levelCompensation = sd.skillInfo.levelCompensation;
				}
				sd.skillBuffEffect[i].skillLevel = level;
				if (jsonAnime != null)
				{
					sd.skillBuffEffect[i].res = jsonAnime["res"];
					sd.skillBuffEffect[i].addOnsRes = jsonAnime["addOnsRes"];
					sd.skillBuffEffect[i].actorRes = jsonAnime["actorRes"];
					sd.skillBuffEffect[i].pos = new Vector3(jsonAnime["pos"][0].AsFloat, jsonAnime["pos"][1].AsFloat, jsonAnime["pos"][2].AsFloat);
					sd.skillBuffEffect[i].bEffect.Clear();
					for (int ii = 0; ii < jsonAnime["bone"].Count; ii++)
					{
						boneEffect bone = new boneEffect();
						bone.name = jsonAnime["bone"][ii]["name"];
						bone.res = jsonAnime["bone"][ii]["res"];
						bone.pos = new Vector3(jsonAnime["bone"][ii]["pos"][0].AsFloat, jsonAnime["bone"][ii]["pos"][1].AsFloat, jsonAnime["bone"][ii]["pos"][2].AsFloat);
						bone.rotation = new Vector3(jsonAnime["bone"][ii]["rot"][0].AsFloat, jsonAnime["bone"][ii]["rot"][1].AsFloat, jsonAnime["bone"][ii]["rot"][2].AsFloat);
						sd.skillBuffEffect[i].bEffect.Add(bone);
					}
				}
			}
		}
		
		
		// The entry is added before recursing, so a chain that loops back to a stored id stops
		// with ArgumentException instead of recursing without end. Example: action 500 whose later
		// is 501, whose later is 0, stores 500 and 501.
		secondSkills.Add(id, sd);

		if (sd.skillAction.later > 0)
		{
			setSecondSkill(sd.skillAction.later, s);
		}
	}

	/// <summary>
	/// Orders by ascending triggerVar when both skills have trigger 1; any other pair counts as
	/// equal.
	/// </summary>
	public int Compare(skillsData a, skillsData b)
	{
		if (a.skillAction.trigger == 1 && b.skillAction.trigger == 1)
		{
			return a.skillAction.triggerVar.CompareTo(b.skillAction.triggerVar);
		}

		return 0;
	}

	/// <summary>
	/// Fills the unit from an NPC. Npc is assigned before the skill loop because the buff levels
	/// and setSecondSkill read Npc.level.
	/// </summary>
	public void setValues(ChallengeNpcInfoData b)
	{
		// Boss modes share one boss hp from BattleMain. In summoner mode, a missing record leaves
		// life unchanged, which is 0 on a fresh unit.
		if(BattleMain.Instance.modeId == UserFormationDataBase.TYPE_UNION_BOSS || BattleMain.Instance.modeId == UserFormationDataBase.TYPE_WORLDBOSS)
    		life = BattleMain.Instance.bossHp;
		else if (BattleMain.Instance.modeId == UserFormationDataBase.TYPE_SUMMONER)
		{
			var kea = Profile.Instance.userSummoner.GetKaelByHeroId(b.id, Profile.Instance.userSummoner.currentEnemyGroup);

			if (kea != null)
				life = kea.GetBrotherHP(b.id);
		}
		else
			life = b.hp;
		power = b.iniNnergy;
		// maxLife is always the NPC's full hp, even when life came from a boss or summoner value.
		maxLife = b.hp;
		dmgall = b.dmg;
		armorall = b.armor;
		powerall = b.power;
		mrall = b.mr;
		dmgsteal = b.physicalLifeSteal;
		magicsteal = b.magicLifeSteal;
		armorpenetrate = b.armorPenetration;
		magicpenetrate = b.magicPenetration;
		crit = b.criticalStrikeChance;
		attackspeed = b.attackSpeed;
		// Regeneration starts at 0 for NPCs.
		hpregen = 0;
		energyregen = 0;

		Npc = b;

		heroId = b.id;
		
		List<SkillInfoData> ss = b.getOwnSkills();
		foreach (SkillInfoData ssd in ss)
		{
			skillsData ss3 = skillsData.Instance.init(ssd.json);
			ss3.cd = ssd.period;
			ss3.coolCd = ssd.cooldown;
			ss3.coolCdCount = Time.time + ssd.iniCd;
			ss3.attackRange = ssd.range;
			ss3.skillInfo = ssd;

			if (isSummonerSkill)
			{
				string id = ss3.skillInfo.id.ToString() + "_" + SummonerSkillLevel.ToString();
				if (StaticData.Instance.SummonerSkillLeveDicitonry.ContainsKey(id))
				{
					ssd.initialActionId = StaticData.Instance.SummonerSkillLeveDicitonry[id].initialActionId;
				}
			}

			ss3.skillAction = StaticData.Instance.skillActionDictionnary[ssd.initialActionId];

			if (ss3.skillAction.later > 0)
			{
				setSecondSkill(ss3.skillAction.later, ssd);
			}
			
			if (ss3.skillAction.damageId > 0)
				ss3.skillDamage = StaticData.Instance.skillDamageDictionnary[ss3.skillAction.damageId];
			
			if (ss3.skillAction.buffId > 0)
			{
				ss3.skillBuff = StaticData.Instance.skillBuffDictionnary[ss3.skillAction.buffId];
				ss3.skillBuffEffect = StaticData.Instance.getDataByBuffId(ss3.skillAction.buffId);
				// NPCs have no skill-level array, so the level is Npc.level minus the skill's
				// levelCompensation.
				int level = this.Npc.level - ss3.skillInfo.levelCompensation;
				JSONNode jsonAnime = null;
				if (ss3.skillBuff.anime != null)
				{
					jsonAnime = JSON.Parse(ss3.skillBuff.anime);
				}
				
				for (int i = 0; i < ss3.skillBuffEffect.Count; i++)
				{
					if (ss3.skillInfo != null)
					{
						ss3.skillBuffEffect[i].levelCompensation = ss3.skillInfo.levelCompensation;
					}
					ss3.skillBuffEffect[i].skillLevel = level;
					if (jsonAnime != null)
					{
						ss3.skillBuffEffect[i].res = jsonAnime["res"];
						ss3.skillBuffEffect[i].addOnsRes = jsonAnime["addOnsRes"];
						ss3.skillBuffEffect[i].actorRes = jsonAnime["actorRes"];
						ss3.skillBuffEffect[i].pos = new Vector3(jsonAnime["pos"][0].AsFloat, jsonAnime["pos"][1].AsFloat, jsonAnime["pos"][2].AsFloat);
						ss3.skillBuffEffect[i].bEffect.Clear();
						for (int ii = 0; ii < jsonAnime["bone"].Count; ii++)
						{
							boneEffect bone = new boneEffect();
							bone.name = jsonAnime["bone"][ii]["name"];
							bone.res = jsonAnime["bone"][ii]["res"];
							bone.pos = new Vector3(jsonAnime["bone"][ii]["pos"][0].AsFloat, jsonAnime["bone"][ii]["pos"][1].AsFloat, jsonAnime["bone"][ii]["pos"][2].AsFloat);
							bone.rotation = new Vector3(jsonAnime["bone"][ii]["rot"][0].AsFloat, jsonAnime["bone"][ii]["rot"][1].AsFloat, jsonAnime["bone"][ii]["rot"][2].AsFloat);
							ss3.skillBuffEffect[i].bEffect.Add(bone);
						}
					}
				}
			}
				

			// NPCs also treat triggers 10 to 14 as the active skill.
			if (ss3.skillAction.trigger == 2 || ss3.skillAction.trigger == 23 || ss3.skillAction.trigger == 10 || ss3.skillAction.trigger == 11 || ss3.skillAction.trigger == 12 || ss3.skillAction.trigger == 13 || ss3.skillAction.trigger == 14)
			{
				activeSkill = ss3;
			}
			if (ss3.skillAction.trigger == 1)
				skills.Add(ss3);
			if (ss3.skillAction.trigger == 3)
				skillBegin.Add(ss3);
			if (ss3.skillAction.trigger == 4)
				skill4.Add(ss3);
			if (ss3.skillAction.trigger == 5)
				skill5.Add(ss3);
			if (ss3.skillAction.trigger == 6)
				skill6.Add(ss3);
			if (ss3.skillAction.trigger == 7)
				skill7 = ss3;
			if (ss3.skillAction.trigger == 8)
				skill8 = ss3;
			if (ss3.skillAction.trigger == 24)
				skill24 = ss3;

			// Uses the same preloading rules as the hero overload.
			foreach (skillsEvent e2 in ss3.events)
			{
				if (e2.res != null && e2.res != string.Empty && e2.res != "null" && e2.res != "gameObject")
				{
					string tmpRes = e2.res;					
					if (e2.type == 9)
					{
						var indexD = e2.res.IndexOf(",");
						if (indexD!=-1)
						{
							string[] reslist = e2.res.Split(',');
							foreach (var i in reslist)
							{																		
								dataCache.Instance.loadFightObjToCache("Effects/" + i, e2.scale);								
							}							
						}
						else
						{
							dataCache.Instance.loadFightObjToCache("Effects/" + tmpRes, e2.scale);
						}						
					}
					else if (e2.type == 20 || e2.type == 21)
					{
						string[] reslist = e2.res.Split(',');
						dataCache.Instance.loadFightObjToCache("Effects/" + reslist[0], e2.scale);
						dataCache.Instance.loadFightObjToCache("Effects/" + reslist[1], e2.scale);
						dataCache.Instance.loadFightObjToCache("Effects/" + reslist[2], e2.scale);
						dataCache.Instance.loadFightObjToCache("Effects/" + reslist[3], e2.scale);
					}
					else if (e2.type == 25)
					{
						string[] reslist = e2.res.Split(',');
						dataCache.Instance.loadFightObjToCache("Effects/" + reslist[0], e2.scale);
						dataCache.Instance.loadFightObjToCache("Effects/" + reslist[1], e2.scale);
					}
					else if (e2.type == 13)
					{
						string[] reslist = e2.res.Split(',');
						foreach (var i in reslist)
						{
							dataCache.Instance.loadFightObjToCache("Effects/" + i, e2.scale);
						}
					}
					else
					{
						dataCache.Instance.loadFightObjToCache("Effects/" + tmpRes, e2.scale);
					}
				}
					
				if (e2.collideRes != null && e2.collideRes != string.Empty && e2.collideRes != "null")
				{
					dataCache.Instance.loadFightObjToCache("Effects/" + e2.collideRes, 1);
				}
					
				if (e2.duplicatCollideRes != null && e2.duplicatCollideRes != string.Empty && e2.duplicatCollideRes != "null")
				{
					dataCache.Instance.loadFightObjToCache("Effects/" + e2.duplicatCollideRes, 1);
				}
					
				if (e2.isHitRes != null && e2.isHitRes != string.Empty && e2.isHitRes != "null")
				{
					dataCache.Instance.loadFightObjToCache("Effects/" + e2.isHitRes, 1);
				}
			}
		}


		skills.Sort(Compare);
	}

	/// <summary>
	/// Works for hero units only; with hero null this throws NullReferenceException.
	/// </summary>
	public int GetCountry()
	{
		return hero.GetheroInfo ().country;
	}

	/// <summary>
	/// Maps ids 1 to 13 to the current attribute fields, so 11 gives attackspeed. Any other id
	/// gives 0.
	/// </summary>
	public float GetAttrById(int id)
	{
		switch (id)
		{
			case 1 : 
				return maxLife; 
			case 2 : 
				return dmgall; 
			case 3 : 
				return armorall; 
			case 4 : 
				return powerall; 
			case 5 : 
				return mrall; 
			case 6 : 
				return dmgsteal; 
			case 7 : 
				return magicsteal; 
			case 8 : 
				return armorpenetrate; 
			case 9 : 
				return magicpenetrate;
			case 10 :
				return crit;
			case 11 : 
				return attackspeed; 
			case 12 : 
				return hpregen; 
			case 13 : 
				return energyregen;
			default :
				return 0;
		}
	}

	/// <summary>
	/// Adds value rather than replacing it, and returns the new total: crit 0.1 plus 0.05 returns
	/// 0.15. Unknown ids change nothing and return 0.
	/// </summary>
	public float SetAttrById(int id ,float value)
	{
		switch (id)
		{
			case 1 : 
				return maxLife = maxLife + value; 
			case 2 : 
				return dmgall = dmgall + value; 
			case 3 : 
				return armorall = armorall + value; 
			case 4 : 
				return powerall = powerall + value; 
			case 5 : 
				return mrall = mrall + value; 
			case 6 : 
				return dmgsteal = dmgsteal + value; 
			case 7 : 
				return magicsteal = magicsteal + value; 
			case 8 : 
				return armorpenetrate = armorpenetrate + value; 
			case 9 : 
				return magicpenetrate = magicpenetrate + value;
			case 10 :
				return crit =  crit + value;
			case 11 : 
				return attackspeed = attackspeed + value; 
			case 12 : 
				return hpregen = hpregen + value; 
			case 13 : 
				return energyregen = energyregen + value;
			default :
				return 0;
		}
	}

	/// <summary>
	/// Hero units return the base value allattr[id - 1], which SetAttrById does not change; ids
	/// outside 1 to the allattr length throw. NPC units return the current value, including any
	/// changes made by SetAttrById.
	/// </summary>
	public float GetOrignalAttr(int id)
	{
		if (hero != null)
		{
			return hero.allattr [id - 1];
		}
		else
		{
			if (id == 1)
			{
				return maxLife;
			}
			else
			{
				return GetAttrById(id);
			}
		}
	}

	/// <summary>
	/// Returns the type from the hero info, otherwise the NPC's position, or -1 when neither is
	/// set.
	/// </summary>
	public int GetUnitType()
	{
		if(hero != null)
		{
			return hero.GetheroInfo().type;
		}
		else if(Npc != null)
		{
			return Npc.position;
		}
		return -1;
	}
}
