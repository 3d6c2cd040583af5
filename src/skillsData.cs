/*
 * Defines a skill record and its timed events, both built from JSON. skillsData.init parses a
 * skill description into a new object without touching the receiver. Clone makes a per-use copy
 * that shares events and info objects but has its own target list. Gets looks up stored skills by
 * key in datalist. A lazily created Instance gives an object to call these on.
 */
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

/// <summary>
/// One timed step of a skill, filled field by field from one entry of the "event" array; its id is
/// its index in that array.
/// </summary>
public class skillsEvent
{
	public int id;

	public float startTime;

	public string res;

	public bool isCollide;

	public string collideRes;

	public int type;

	public Vector3 pos;

	public float speed;

	public float scale;

	public int duplicate;

	public bool duplicateisCollide;

	public string duplicatCollideRes;

	public bool isHit;

	public string isHitRes;

	public Vector3 hitResPos;

	public Vector2 Bezier;

	public int isAmplify;

	public float autoDel;

	public skillsData sd;

	public float collideResDelayHurt;

	public string hangoverRes;

	public bool isHangover;

	public string bone;

	public bool isDeley;

	public skillsData skill;
}

public class skillsData
{
	private static skillsData msInstance;

	public Hashtable datalist;

	public int id;

	public Vector3 toPos = Vector3.zero;

	public float stopTime;

	public string ani;

	public ArrayList events;

	public GameObject to;

	public float cd;

	public float coolCd;

	public float attackRange;

	public float coolCdCount;

	public SkillInfoData skillInfo;

	public SkillActionInfoData skillAction;

	public SkillBuffInfoData skillBuff;

	public List<SkillBuffEffectInfoData> skillBuffEffect;

	public SkillDamageInfoData skillDamage;

	public int flipCount;

	public List<GameObject> toList;

	public static skillsData Instance
	{
		get
		{
			if (skillsData.msInstance == null)
			{
				skillsData.msInstance = new skillsData();
			}
			return skillsData.msInstance;
		}
	}

	/// <summary>
	/// Returns a new skillsData; for "0", an empty string or null it holds only an empty events
	/// list and default values. Each position, hitResPos and Bezier value reads two array elements,
	/// and the vectors get z 0.
	/// </summary>
	public skillsData init(string str)
	{
		skillsData skillsData = new skillsData();
		skillsData.events = new ArrayList();
		if (str == "0" || str == string.Empty || str == null)
		{
			return skillsData;
		}
		JSONNode jsonnode = JSON.Parse(str);
		skillsData.id = jsonnode["id"].AsInt;
		skillsData.stopTime = jsonnode["stopTime"].AsFloat;
		skillsData.ani = (string)jsonnode["ani"];
		for (int i = 0; i < jsonnode["event"].Count; i++)
		{
			skillsEvent skillsEvent = new skillsEvent();
			skillsEvent.id = i;
			skillsEvent.type = jsonnode["event"][i]["type"].AsInt;
			skillsEvent.startTime = jsonnode["event"][i]["startTime"].AsFloat;
			skillsEvent.res = (string)jsonnode["event"][i]["res"];
			skillsEvent.bone = (string)jsonnode["event"][i]["bone"];
			skillsEvent.isCollide = jsonnode["event"][i]["isCollide"].AsBool;
			skillsEvent.collideRes = (string)jsonnode["event"][i]["collideRes"];
			skillsEvent.collideResDelayHurt = jsonnode["event"][i]["collideResDelayHurt"].AsFloat;
			skillsEvent.scale = jsonnode["event"][i]["scale"].AsFloat;
			skillsEvent.speed = jsonnode["event"][i]["speed"].AsFloat;
			skillsEvent.pos = new Vector3(jsonnode["event"][i]["position"][0].AsFloat, jsonnode["event"][i]["position"][1].AsFloat, 0f);
			skillsEvent.duplicate = jsonnode["event"][i]["duplicate"].AsInt;
			skillsEvent.duplicateisCollide = jsonnode["event"][i]["duplicateisCollide"].AsBool;
			skillsEvent.duplicatCollideRes = (string)jsonnode["event"][i]["duplicatCollideRes"];
			skillsEvent.isHit = jsonnode["event"][i]["isHit"].AsBool;
			skillsEvent.isHitRes = (string)jsonnode["event"][i]["isHitRes"];
			skillsEvent.Bezier = new Vector2(jsonnode["event"][i]["Bezier"][0].AsFloat, jsonnode["event"][i]["Bezier"][1].AsFloat);
			skillsEvent.isAmplify = jsonnode["event"][i]["isAmplify"].AsInt;
			skillsEvent.autoDel = jsonnode["event"][i]["autoDel"].AsFloat;
			skillsEvent.isHit = jsonnode["event"][i]["isHit"].AsBool;
			skillsEvent.hitResPos = new Vector3(jsonnode["event"][i]["hitResPos"][0].AsFloat, jsonnode["event"][i]["hitResPos"][1].AsFloat, 0f);
			skillsEvent.isHangover = jsonnode["event"][i]["isHangover"].AsBool;
			skillsEvent.hangoverRes = (string)jsonnode["event"][i]["hangoverRes"];
			skillsEvent.isDeley = jsonnode["event"][i]["isDeley"].AsBool;
			skillsData.events.Add(skillsEvent);
		}
		return skillsData;
	}

	/// <summary>
	/// The copy shares the events list and the skill info, action, buff, buff effect and damage
	/// objects with this one, so changes to them show in both. It gets a fresh empty toList, no
	/// target and a zero toPos, and does not copy datalist or flipCount.
	/// </summary>
	public skillsData Clone()
	{
		return new skillsData
		{
			toList = new List<GameObject>(),
			id = this.id,
			ani = this.ani,
			stopTime = this.stopTime,
			cd = this.cd,
			coolCdCount = this.coolCdCount,
			coolCd = this.coolCd,
			attackRange = this.attackRange,
			skillInfo = this.skillInfo,
			skillAction = this.skillAction,
			skillBuff = this.skillBuff,
			skillBuffEffect = this.skillBuffEffect,
			skillDamage = this.skillDamage,
			events = this.events,
			to = null,
			toPos = 
			{
				x = 0f,
				y = 0f,
				z = 0f
			}
		};
	}

	/// <summary>
	/// Returns null for an unknown key or for a value that is not a skillsData; datalist must be
	/// assigned before this is called, since this class never creates it.
	/// </summary>
	public skillsData Gets(object id)
	{
		if (this.datalist.ContainsKey(id))
		{
			return this.datalist[id] as skillsData;
		}
		return null;
	}
}
