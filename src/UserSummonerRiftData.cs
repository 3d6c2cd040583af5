/*
 * Keeps the user's state for this mode: a list of KaelData groups, a map of fallen heroes with
 * their revive countdown and saved hp, position and slot, and a map of tower hp keyed 1..4 for the
 * user's side and 5..8 for the enemy's. InitDieheroes and InitTowers fill the two maps from the
 * base-class strings dieHeros and towers. The Add methods change the maps during play, and
 * TryHeroData and TryTowerData write them back in the underscore-and-comma form the Init methods
 * read. Clear empties the collections so the Init methods can run again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 召唤师裂谷 信息数据
/// </summary>
public class UserSummonerRiftData : UserSummonerRiftDataBase {
	/// <summary>
	/// Marks a tower at full strength: InitTowers gives it to every tower not flagged as destroyed,
	/// and GetTowerHP returns it for any key that is not stored.
	/// </summary>
	private const int DEFAULT_TOWER_HP = 9999999;
	public const float KAEL_DEAD_TIME = 30;
	public int currentGroup;//本地数据
	public int currentEnemyGroup;//网络数据
	public List<KaelData> Datas = new List<KaelData>();
	public Dictionary<int, SavedKealHeroData> dieHeroesList = new Dictionary<int, SavedKealHeroData>();//玩家阵营死亡英雄reviveTime,hp
	/// <summary>
	/// Keys 1..3 are the user's towers by type, and key 4 takes any other user type; keys 5..7 and
	/// 8 do the same for the enemy, because AddTower and GetTowerHP add 4 to enemy types.
	/// </summary>
	private Dictionary<int, int> towersList = new Dictionary<int, int>();//塔的状态 key type
	/// <summary>
	/// 通过静态数据获取实体类
	/// </summary>
	/// <returns></returns>
	public SummonerriftAwardInfoData GetStaticData() {
		return StaticData.Instance.summonerriftAwardInfoData[id];
	}
	public KaelData GetKaelDataByGroup() {
		return Datas.Find(data => {
			return data.group == currentGroup;
		});
	}
	public KaelData GetEnemyKaelDataByGroup() {
		return Datas.Find(data => {
			return data.group == currentEnemyGroup;
		});
	}
	/// <summary>
	/// Looks up by group only, so type and isUser matter only when a new entry is created; a later
	/// call with another type returns the existing entry unchanged.
	/// </summary>
	public KaelData GetKaelData(int group,int type = 0,bool isUser = true) {
		KaelData data = Datas.Find(data2 => {
			return data2.group == group;
		});
		if(data == null) {
			data = new KaelData(group, type, isUser);
			Datas.Add(data);
		}
		return data;
	}

	/// <summary>
	/// Gathers the Profile hero record for every brotherId of every group equal to currentGroup, in
	/// list order; ids with no matching hero are skipped.
	/// </summary>
	public List<UserHeroData> GetHerosByGroup() {
		List<UserHeroData> list = new List<UserHeroData>();
		foreach(KaelData kd in Datas.FindAll(kd2 => {
			return kd2.group == currentGroup;
		})) {
			foreach(int id in kd.brotherIds) {
				UserHeroData data = Profile.Instance.userHero.Find(hero => {
					return hero.id == id;
				});
				if(data != null) {
					list.Add(data);
				}
			}
		}
		return list;
	}
	public KaelData GetKaelByHeroId(int heroId,int group) {
		return Datas.Find(data => {
			return data.group == group && data.Contains(heroId);
		});
	}
	public void RemoveKaelById(int heroId) {
		KaelData data = Datas.Find(item => {
			return item.Contains(heroId);
		});
		// The hero must belong to some group, otherwise data is null and this line throws; only
		// the first group holding the id loses it.
		data.brotherIds.Remove(heroId);
	}
	public void RemoveKaelGroup(KaelData kael = null) {
		if(kael != null) {
			Datas.Remove(kael);
		} else {
			// With no match Find returns null, and List.Remove then removes nothing and returns
			// false.
			Datas.Remove(Datas.Find(item => {
				return item.group == currentGroup;
			}));
		}
	}
	public void RemoveKaelEnemyGroup(KaelData kael = null) {
		if(kael != null) {
			Datas.Remove(kael);
		} else {
			Datas.Remove(Datas.Find(item => {
				return item.group == currentEnemyGroup;
			}));
		}
	}
	/// <summary>
	/// Each comma-separated entry has either two fields, id_deadTime, or seven,
	/// id_dead_hp_type_group_index_x|y|z; for example "12_30,15_20_500_1_2_0_3|0|-4" stores hero 12
	/// with a countdown of 30 and hero 15 with full saved state. Existing entries are updated in
	/// place.
	/// </summary>
	public void InitDieheroes() {//初始化死亡英雄
		if(!string.IsNullOrEmpty(dieHeros)) {
			string[] array = dieHeros.Split(',');
			for(int i = 0; i < array.Length; i++) {
				if(array[i] != string.Empty) {
					string[] strs = array[i].Split('_');
					int id = int.Parse(strs[0]);
					// The short form only refreshes the countdown and leaves any saved hp and
					// position as they are.
					if(strs.Length <= 2) {
						if(dieHeroesList.ContainsKey(id)) {
							dieHeroesList[id].deadCDTime = int.Parse(strs[1]);
						} else {
							SavedKealHeroData data = new SavedKealHeroData();
							data.deadCDTime = int.Parse(strs[1]);
							dieHeroesList.Add(id, data);
						}
					} else {
						int dead = int.Parse(strs[1]);
						int hp = int.Parse(strs[2]);
						int type = int.Parse(strs[3]);
						int group = int.Parse(strs[4]);
						int index = int.Parse(strs[5]);
						string[] spos = strs[6].Split('|');
						Vector3 pos = new Vector3(0,0,0);
						pos.x = float.Parse(spos[0]);
						pos.y = float.Parse(spos[1]);
						pos.z = float.Parse(spos[2]);
						if(dieHeroesList.ContainsKey(id)) {
							dieHeroesList[id].heroId = id;
							dieHeroesList[id].deadCDTime = dead;
							dieHeroesList[id].heroHP = hp;
							dieHeroesList[id].type = type;
							dieHeroesList[id].group = group;
							dieHeroesList[id].posIndex = index;
							dieHeroesList[id].heroPos = pos;
						} else {
							SavedKealHeroData data = new SavedKealHeroData();
							dieHeroesList.Add(id, data);
							dieHeroesList[id].heroId = id;
							dieHeroesList[id].deadCDTime = dead;
							dieHeroesList[id].heroHP = hp;
							dieHeroesList[id].type = type;
							dieHeroesList[id].group = group;
							dieHeroesList[id].posIndex = index;
							dieHeroesList[id].heroPos = pos;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// The six-flag form needs towersList to be empty, for example after Clear, because Add throws
	/// on a key that is already present.
	/// </summary>
	public void InitTowers() {//初始化塔的状态
		if(!string.IsNullOrEmpty(towers)) {
			string[] array = towers.Split(',');
			if(array.Length == 6) {
				for(int i = 0; i < array.Length; i++) {
					if(i < 3) {
						int hp = int.Parse(array[i]);
						// A flag of 1 means destroyed: for "1,0,0,0,0,1", key 1 and key 7 get 0
						// and keys 2, 3, 5 and 6 get the default.
						hp = hp == 1 ? 0 : DEFAULT_TOWER_HP;
						towersList.Add(i + 1, hp);//玩家阵营 tower1..3
					} else {
						int hp = int.Parse(array[i]);
						hp = hp == 1 ? 0 : DEFAULT_TOWER_HP;
						towersList.Add(i + 2, hp);//对方阵营 tower5..7
					}
				}
				// Keys 4 and 8 have no flag in the six-entry form, so they always start at the
				// default.
				towersList.Add(4,DEFAULT_TOWER_HP);
				towersList.Add(8,DEFAULT_TOWER_HP);
			} else if(array.Length == 8) {
				for(int j = 0; j < array.Length; j++) {
					string[] strs = array[j].Split('_');
					if(towersList.ContainsKey(int.Parse(strs[0]))) {
						towersList[int.Parse(strs[0])] = int.Parse(strs[1]);
					} else {
						towersList.Add(int.Parse(strs[0]),int.Parse(strs[1]));
					}
				}
			}	
		}
	}
	public void AddHeroDeadTime(int heroId,int time) {//存储死亡但不复活
		if(dieHeroesList.ContainsKey(heroId)) {
			dieHeroesList[heroId].deadCDTime = time;
		} else {
			SavedKealHeroData data = new SavedKealHeroData();	
			data.deadCDTime = time;
			dieHeroesList.Add(heroId,data);
		}
		// The entry is written and then removed, so a time of 0 or less drops the hero completely,
		// together with any saved hp and position.
		if(time <= 0) {
			dieHeroesList.Remove(heroId);
		}
	}
	public void AddHeroesDeadTime(List<int> heroIds,int time) {
		foreach(int id in heroIds) {
			if(dieHeroesList.ContainsKey(id)) {
				dieHeroesList[id].deadCDTime = time;
			} else {
				SavedKealHeroData data = new SavedKealHeroData();
				data.deadCDTime = time;
				dieHeroesList.Add(id,data);
			}
			if(time <= 0) {
				dieHeroesList.Remove(id);
			}
		}
	}
	/// <summary>
	/// Leaves deadCDTime alone, so the countdown stays separate from the saved hp, position and
	/// slot.
	/// </summary>
	public void AddHeroStatus(int heroId,int hp,Vector3 pos,int type,int group,int posIndex) {//死亡存储英雄数据
		if(dieHeroesList.ContainsKey(heroId)) {
			dieHeroesList[heroId].heroId = heroId;
			dieHeroesList[heroId].heroHP = hp;
			dieHeroesList[heroId].heroPos = pos;
			dieHeroesList[heroId].type = type;
			dieHeroesList[heroId].group = group;
			dieHeroesList[heroId].posIndex = posIndex;
		} else {
			SavedKealHeroData data = new SavedKealHeroData();
			data.heroId = heroId;
			data.heroHP = hp;
			data.heroPos = pos;
			data.type = type;
			data.group = group;
			data.posIndex = posIndex;
			dieHeroesList.Add(heroId,data);
		}
	}
	public string TryHeroData() {
		return GetSerialization(dieHeroesList);
	}
	public bool HasDiedHero(int heroId) {
		return dieHeroesList.ContainsKey(heroId);
	}
	public string TryTowerData() {
		return GetSerialization(towersList);
	}
	public void AddTower(int type,int hp,bool isUser) {//保存塔的状态
		if(isUser) {
			// Only user types 1..3 keep their own key; any other type, including 0, goes to key 4.
			if(type >= 1 && type < 4) {
				if(towersList.ContainsKey(type)) {
					towersList[type] = hp;
				} else {
					towersList.Add(type, hp);
				}
			} else {
				if(towersList.ContainsKey(4)) {
					towersList[4] = hp;
				} else {
					towersList.Add(4, hp);
				}
			}
		} else {
			// For example, enemy type 2 becomes key 6, and enemy type 0 becomes 4, which falls
			// outside 5..7 and is stored at key 8.
			type = type + 4;
			if(type >= 5 && type < 8) {
				if(towersList.ContainsKey(type)) {
					towersList[type] = hp;
				} else {
					towersList.Add(type, hp);
				}
			} else {
				if(towersList.ContainsKey(8)) {
					towersList[8] = hp;
				} else {
					towersList.Add(8, hp);
				}
			}
		}
	}
	/// <summary>
	/// Reads the raw six-flag string rather than towersList, and sets towers to all zeros when it
	/// is empty. Flags are laid out as InitTowers reads them: the user's types 1..3 at indexes 0..2,
	/// the enemy's at 3..5.
	/// </summary>
	public bool GetTowerBeated(int type,bool isUser) {
		if(string.IsNullOrEmpty(towers)) {
			towers = "0,0,0,0,0,0";
		}
		if(type < 1 || type > 3) {
			return false;
		}
		// For example, enemy type 2 reads index 4 and user type 2 reads index 1.
		int index = isUser ? type - 1 : type + 2;
		string[] result = towers.Split(',');
		return result[index] == "1" ? true : false;
	}
	public int GetTowerHP(int type,bool isUser) {
		// Uses the same +4 enemy offset as AddTower; a tower never stored counts as full hp.
		int keyType = isUser ? type : type + 4;
		if(towersList.ContainsKey(keyType)) {
			return towersList[keyType];
		}
		return DEFAULT_TOWER_HP;
	}
	/// <summary>
	/// Returns 0 both for a hero with no entry and for one whose countdown was cleared by
	/// AddHeroDeadTime.
	/// </summary>
	public int GetHeroLefTime(int heroId) {
		if(dieHeroesList.ContainsKey(heroId)) {
			return dieHeroesList[heroId].deadCDTime;
		}
		return 0;
	}
	/// <summary>
	/// 死亡英雄组装协议
	/// </summary>
	/// <param name="source"></param>
	/// <returns></returns>
	private string GetSerialization(Dictionary<int,SavedKealHeroData> source) {
		string str = string.Empty;
		if(source.Count == 0) {
			str = string.Empty;
		} else if(source.Count >= 1) {
			foreach(KeyValuePair<int,SavedKealHeroData> kvp in source) {
				// Writes the seven-field form InitDieheroes reads. Position parts are cast to int,
				// so 3.7 becomes 3 and -0.5 becomes 0.
				str = str + kvp.Key.ToString() + "_" + kvp.Value.deadCDTime.ToString() + "_" + kvp.Value.heroHP.ToString() + "_" + kvp.Value.type.ToString() + "_" + kvp.Value.group.ToString() + "_" + kvp.Value.posIndex.ToString() + "_" + ((int)kvp.Value.heroPos.x).ToString() + "|" + ((int)kvp.Value.heroPos.y).ToString() + "|" + ((int)kvp.Value.heroPos.z).ToString() + ",";
			}
			// Drops the trailing comma; this is reached only when at least one entry was written.
			str = str.Substring(0,str.Length - 1);
		}
		return str;
	}
	/// <summary>
	/// 塔状态 组装协议
	/// </summary>
	/// <param name="source"></param>
	/// <returns></returns>
	private string GetSerialization(Dictionary<int,int> source) {
		string str = string.Empty;
		if(source.Count == 0) {
			str = string.Empty;
		} else if(source.Count >= 1) {
			foreach(KeyValuePair<int,int> kvp in source) {
				// Each tower becomes key_hp, for example "1_0,2_9999999", which is the eight-entry
				// form InitTowers reads when all eight keys are present.
				str = str + kvp.Key.ToString() + "_" + kvp.Value.ToString() + ",";
			}
			str = str.Substring(0,str.Length - 1);
		}
		return str;
	}
	/// <summary>
	/// Resets id and the three collections but not currentGroup, currentEnemyGroup or the raw
	/// dieHeros and towers strings.
	/// </summary>
	public void Clear() {
		id = 0;
		Datas.Clear();
		dieHeroesList.Clear();
		towersList.Clear();
	}
}
