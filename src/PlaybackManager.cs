/*
 * Records battle events during a live fight and replays a saved report frame by frame. The Add
 * methods build JSON object fragments, each ending in a comma, and append them to string fields on
 * dataCache.Instance, stamping each with fightUI.instance.fightFrameCount or the remaining time.
 * Parse loads fight-count and speed-change arrays from a saved report and returns its UseReport
 * flag. When the playback flags on dataCache are set, Update replays the entries whose TimePoint
 * equals the current frame. It turns their ids back into players, skills and skill effects through
 * the Get lookups.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using System.Globalization;

public class PlaybackManager : MonoBehaviour
{
	/// <summary>
	/// Awake assigns this, so the most recently awakened PlaybackManager is the one the static
	/// reference points to.
	/// </summary>
	public static PlaybackManager instance;
	public bool isComplete = false;
	/// <summary>
	/// Update needs each entry in these arrays to carry a TimePoint frame number in ascending
	/// order, because each scan stops at the first entry later than the current frame.
	/// </summary>
	JSONArray fightReportArray, skillActionReportArray, hitReportArray, fightCountArray;
	JSONArray speedTimeArray;
	/// <summary>
	/// Holds the TimePoint of the record being examined; the three replay loops in Update share it.
	/// </summary>
	int timePoint = 0;
	float changeTime;

	void Awake()
	{
		instance = this;
		count = 0;
		isComplete = true;
	}

	void Start()
	{
	}

	void Update()
	{
		// Replay runs only once both flags are set, so nothing fires before the cached battle has
		// been initialised.
		if (dataCache.Instance.isPlaybackReport1 && dataCache.Instance.initComplete) {
			foreach (JSONNode record in fightReportArray) {
				if (fightUI.instance == null) return;
				timePoint = record ["TimePoint"].AsInt;
				// An entry later than the current frame ends this scan; entries earlier than the
				// current frame are passed over without firing.
				if (timePoint > fightUI.instance.fightFrameCount) {
					break;
				} else if (timePoint == fightUI.instance.fightFrameCount) {
					int group = record ["group"].AsInt;
					player play = GetPlayer (record ["from"].AsInt, group);

					if (play.m == null) {
						GameObject map = GameObject.Find ("terrain");
						play.m = map.GetComponent<global::map> ();
					}

					// A nonzero group plays against the map's attackList, and group 0 plays
					// against its hitList.
					ArrayList list = group != 0 ? play.m.attackList : play.m.hitList;

					bool isSecond = record ["isSecond"].AsBool;

					play.playSkill (GetSkillsData (record ["playskillId"].AsInt, play, isSecond), list, isSecond, 
						record ["isDie"].AsBool, record ["isLoop"].AsBool, 1);

					print (record.ToString () + " " + fightUI.instance.fightFrameCount);
				}
			}

			foreach (JSONNode record in skillActionReportArray) {
				if (fightUI.instance == null) return;
				timePoint = record ["TimePoint"].AsInt;
				if (timePoint > fightUI.instance.fightFrameCount) {
					break;
				} else if (timePoint == fightUI.instance.fightFrameCount) {
					int group = record ["group"].AsInt;
					player play = GetPlayer (record ["from"].AsInt, group);

					// The recorded skill event is applied to whatever animation currently occupies
					// track 0 of the player's skeleton.
					play.OnAnimationByTime (play.skeAni.state.GetCurrent (0), record ["skillEventId"].AsInt);
				}
			}

			foreach (JSONNode record in hitReportArray) {
				if (fightUI.instance == null) return;
				timePoint = record ["TimePoint"].AsInt;
				if (timePoint > fightUI.instance.fightFrameCount) {
						break;
				} else if (timePoint == fightUI.instance.fightFrameCount) {
					int group = record ["group"].AsInt;
					// Hit records are matched by effect id; if no live effect has that id, the
					// record is skipped after GetSkillFx logs a warning.
					skillFx hit = GetSkillFx (record ["Id"].AsInt);
					if (hit != null) {
						hit.onCollider ();
					}
				}
			}
		}

		// The speed record is replayed by remaining time, not by frame. An entry applies once
		// leftTime has reached its changeTime, and only within 0.2 seconds of it. For example,
		// with changeTime 45.0 the speed is set at leftTime 44.9 (difference 0.1), but not at 44.7
		// (difference 0.3), and it is set only if the speed differs from the current one.
		if (dataCache.Instance.isPlaybackReport)
		{
			foreach (JSONNode record in speedTimeArray)
			{
				// Unlike the frame loops, a missing fightUI skips the entry instead of leaving
				// Update.
				if (fightUI.instance == null) { continue; }
				changeTime = record ["changeTime"].AsFloat;
				if (fightUI.instance.leftTime > changeTime)
				{
					break;
				}
				else if (fightUI.instance.leftTime <= changeTime 
					&& (changeTime - fightUI.instance.leftTime < 0.2f) 
					&& record ["speed"].AsInt != GetCurSpeed())
				{
					fightUI.instance.SetSpeed( record ["speed"].AsInt );
				}
			}
		}
	}

	#region 解析
	/// <summary>
	/// The report must be a JSON array of [fightCounts, speedChanges, [{"UseReport": bool}, ...]].
	/// The first two elements are stored even when the method returns false. For example,
	/// [[...],[...],[{"UseReport":true}]] returns true. Any exception, such as a missing element,
	/// is caught and logged, and the method returns false.
	/// </summary>
	public bool Parse(string s)
	{
		try
		{
			JSONNode node = JSONNode.Parse(s);
			fightCountArray = node.AsArray[0].AsArray;
			speedTimeArray = node.AsArray[1].AsArray;

			if (node.AsArray ==null 
				|| node.AsArray [2].AsArray == null 
				|| node.AsArray [2].AsArray [0] ["UseReport"] == null) 
			{
				return false;
			}

			if (node.AsArray[2].AsArray[0]["UseReport"].AsBool)
			{
				return true;
			}
			else
			{
				return false;
			}
		} catch {
			Debug.LogWarning ("playback parse error.");
			return false;
		}
	}

	/// <summary>
	/// Group 0 searches BattleMain's AttackList and group 1 its EnemyList, and the first player
	/// whose heroId matches is returned. Any other group, or no match, logs a warning and returns
	/// null.
	/// </summary>
	public player GetPlayer(int heroId, int group)
	{
		if (group == 0)
		{
			foreach (GameObject obj in BattleMain.Instance.AttackList)
			{
				player p = obj.GetComponent<player> ();
				if (p.heroId == heroId)
				{
					return p;
				}
			}
		}
		else if (group == 1)
		{
			foreach (GameObject obj in BattleMain.Instance.EnemyList)
			{
				player p = obj.GetComponent<player> ();
				if (p.heroId == heroId)
				{
					return p;
				}
			}
		}

		Debug.LogWarning ("Not find player " + heroId + " " + group);

		return null;
	}

	/// <summary>
	/// Slots are searched in a fixed order, and the first id match wins: skills, activeSkill,
	/// skillBegin, skill4, skill5, skill6, then the single skill7, skill8 and skill24 slots (null
	/// slots are skipped).
	/// </summary>
	public skillsData GetSkillsData(int id, player p, bool isSecond)
	{
		skillsData data = null;
		bool isFind = false;
		foreach (skillsData skill in p.skills)
		{
			if (id == skill.skillInfo.id)
			{
				data = skill;
				isFind = true;
				break;
			}
		}

		// Because of the else-if, skillBegin is searched only when activeSkill's id does not
		// match.
		if (!isFind && id == p.activeSkill.skillInfo.id)
		{
			data = p.activeSkill;
			isFind = true;
		}
		else if (!isFind)
		{
			foreach (skillsData skill in p.skillBegin)
			{
				if (id == skill.skillInfo.id)
				{
					data = skill;
					isFind = true;
					break;
				}
			}	
		} 
		if (!isFind)
		{
			foreach (skillsData skill in p.skill4)
			{
				if (id == skill.skillInfo.id)
				{
					data = skill;
					isFind = true;
					break;
				}
			}
		} 
		if (!isFind)
		{
			foreach (skillsData skill in p.skill5)
			{
				if (id == skill.skillInfo.id)
				{
					data = skill;
					isFind = true;
					break;
				}
			}
		} 
		if (!isFind)
		{
			foreach (skillsData skill in p.skill6)
			{
				if (id == skill.skillInfo.id)
				{
					data = skill;
					isFind = true;
					break;
				}
			}
		}
		if (!isFind && p.skill7 != null && id == p.skill7.skillInfo.id)
		{
			data = p.skill7;
			isFind = true;
		}
		if (!isFind && p.skill8 != null && id == p.skill8.skillInfo.id)
		{
			data = p.skill8;
			isFind = true;
		}
		if (!isFind && p.skill24 != null && id == p.skill24.skillInfo.id)
		{
			data = p.skill24;
			isFind = true;
		}

		// For a second-stage cast, the matched skill is swapped for the entry in secondSkills at
		// the index given by its skillAction.later.
		if (isSecond && data != null)
		{
			data = p.secondSkills[data.skillAction.later];
		}

		if (!isFind)
		{
			Debug.LogWarning("*** Not find skill data *** player id: " + p.heroId + " skill id: " + id);
		}

		return data;
	}

	/// <summary>
	/// Returns the first non-null effect in battleSkills whose id matches, or null with a warning.
	/// </summary>
	public skillFx GetSkillFx(int id)
	{
		foreach (skillFx hit in BattleMain.Instance.battleSkills)
		{
			if (hit == null)
			{
				continue;
			}

			if (hit.id == id)
			{
				return hit;
			}
		}
		
		Debug.LogWarning("Not find skillFx in GetSkillFx");
		return null;
	}
	#endregion

	#region 添加
	/// <summary>
	/// TimePoint is taken from the same frame counter Update compares against, which lets replay
	/// fire the cast on the same frame. The bools are written in their ToString form
	/// ("True"/"False").
	/// </summary>
	public void AddFightReport(int heroId, int group, int skillId, bool isSecond = false, bool isDie = false, bool isLoop = false)
	{
		string report = "{\"from\": " + heroId + ", \"group\": " + group + ", \"playskillId\": " + skillId 
				+ ", \"TimePoint\": " + fightUI.instance.fightFrameCount 
				+ ", \"isSecond\": " + isSecond.ToString ()
				+ ", \"isDie\": " + isDie.ToString () 
				+ ", \"isLoop\": " + isLoop.ToString () + "}," ;

		dataCache.Instance.fightReport += report;
	}
		
	public void AddActionReport(int heroId, int group, int skillEventId)
	{
		string report = "{\"from\": " + heroId + ", \"group\": " + group + ", \"TimePoint\": " 
			+ fightUI.instance.fightFrameCount + ", \"skillEventId\": " + skillEventId + "}," ;

		dataCache.Instance.skillActionReport += report;
	}

	//碰撞
	public void AddHitReport(int id)
	{
		// The frame stamp needs fightUI, so a hit reported without it is dropped.
		if (fightUI.instance != null)
		{
			string report = "{\"Id\": " + id + ", \"TimePoint\": " + fightUI.instance.fightFrameCount + "}," ;
			dataCache.Instance.hitReport += report;
		}
	}

	//游戏过程中记录攻击量和伤害量
	public void AddFightCountRecord(int heroid, int group, int fightCount, int value, string type="null")
	{
		string report = "{\"heroId\": " + heroid + ", \"group\": " + group + ", \"fightCount\": " + fightCount + 
								", \"value\": " + value + ", \"type\": \"" + type + "\"}" + ",";
		dataCache.Instance.fightCountRecord += report;
	}

	/// <summary>
	/// InvariantCulture keeps the decimal point a dot, so 1.5 is written as 1.5 and not 1,5 on
	/// comma-decimal locales, which keeps the fragment parseable.
	/// </summary>
	public void AddFightCountRecord(int heroid, int group, int fightCount, float value, string type="null")
	{
		string report = "{\"heroId\": " + heroid + ", \"group\": " + group + ", \"fightCount\": " + fightCount + 
			", \"value\": " + value.ToString (CultureInfo.InvariantCulture) + ", \"type\": \"" + type + "\"}" + ",";
		dataCache.Instance.fightCountRecord += report;
	}

	/// <summary>
	/// type is wrapped in double quotes because it is compared against the node's ToString text,
	/// which carries the quotes of the JSON string. The first record matching hero, group,
	/// fightCount and type supplies the value, and -1 means no record matched.
	/// </summary>
	public int GetFightCountValue(int heroid, int group, int fightCount, string type, bool isBuff = false)
	{
		type = "\"" + type + "\"";
		foreach (JSONNode node in fightCountArray)
		{
			if (node ["heroId"].AsInt == heroid && node ["group"].AsInt == group 
				&& node ["fightCount"].AsInt == fightCount && node ["type"].ToString() == type)
			{
				return node["value"].AsInt;
			}
		}
		return -1;
	}

	/// <summary>
	/// Same lookup as GetFightCountValue, but reads the value as a float and returns -1.0f when
	/// nothing matches.
	/// </summary>
	public float GetFightCountValueFloat(int heroid, int group, int fightCount, string type, bool isBuff = false)
	{
		type = "\"" + type + "\"";
		foreach (JSONNode node in fightCountArray)
		{
			if (node ["heroId"].AsInt == heroid && node ["group"].AsInt == group 
				&& node ["fightCount"].AsInt == fightCount && node ["type"].ToString() == type)
			{
				return node["value"].AsFloat;
			}
		}
		return -1.0f;
	}

	public void AddChangeSpeedTime(float leftTime, int speed)
	{
		string report = "{\"changeTime\": " + leftTime.ToString (CultureInfo.InvariantCulture) + ", \"speed\": " + speed + " },";
		dataCache.Instance.changeSpeedRecord += report;
	}

	/// <summary>
	/// Only a lookup at about 90 seconds is answered. Both leftTime and a record's changeTime must
	/// lie strictly between 89.9 and 90.1. For example, leftTime 90.0 with a record at 90.05
	/// returns that record's speed, while leftTime 60 returns 1.
	/// </summary>
	public int GetChangeSpeed(float leftTime)
	{
		foreach (JSONNode node in speedTimeArray)
		{
			float time = node ["changeTime"].AsFloat;

			if (leftTime > 89.9f && leftTime < 90.1f && time > 89.9f && time < 90.1f)
			{
				return node ["speed"].AsInt;
			}
		}
		return 1;
	}

	/// <summary>
	/// Maps the UI speed to the integer form used in speed records. Any SpeedMode above 1.0, such
	/// as 1.5, counts as 2.
	/// </summary>
	public int GetCurSpeed()
	{
		if (fightUI.instance.SpeedMode > 1.0f)
		{
			return 2;
		}
		return 1;
	}
	#endregion

	public int count;
}
