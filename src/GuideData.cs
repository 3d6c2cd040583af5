/*
 * Holds one guide step's fields. Two loaders parse the same JSON text resource as an array of
 * entries, and each entry's id, next step, type, npc, target object name, talk text and save id
 * are copied into a new record. One loader returns the records in file order; the other keys them
 * by id.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJSON;

public class GuideData {

	public int id;
	public int nextStep;
	public int guideType;
	public string npc;
	public string alias;
	public string activeObject;
	public string talk;
	public int saveid;
	
	public static List<GuideData> GenerateList()
	{
		List<GuideData> list = new List<GuideData>();

		// Throws if the resource is missing, because the cast result is dereferenced directly.
		string text = ((TextAsset)Resources.Load("Local_CHS/GuideMata")).@text;
		
		JSONNode node = JSON.Parse(text);
		
		for(int i = 0 ; i < node.Count ; i++)
		{
			GuideData gd = new GuideData();
			gd.id = node[i]["id"].AsInt;
			gd.nextStep = node[i]["nextStep"].AsInt;
			gd.guideType = node[i]["guideType"].AsInt;
			gd.npc = (string)node[i]["npc"];
			gd.activeObject = (string)node[i]["activeObject"];
			gd.talk = (string)node[i]["talk"];
			gd.saveid = node[i]["saveid"].AsInt;
			list.Add(gd);
		}
		
		return list;
		
	}
	
	public static Dictionary<int,GuideData> GenerateDict()
	{
		Dictionary<int,GuideData> dict = new Dictionary<int, GuideData>();

		string text = ((TextAsset)Resources.Load("Local_CHS/GuideMata")).@text;
		
		JSONNode node = JSON.Parse(text);
		
		for(int i = 0 ; i < node.Count ; i++)
		{
			GuideData gd = new GuideData();
			gd.id = node[i]["id"].AsInt;
			gd.nextStep = node[i]["nextStep"].AsInt;
			gd.guideType = node[i]["guideType"].AsInt;
			gd.npc = (string)node[i]["npc"];
			gd.activeObject = (string)node[i]["activeObject"];
			gd.talk = (string)node[i]["talk"];
			gd.saveid = node[i]["saveid"].AsInt;
			// Add throws on a repeated id, so ids in the resource must be unique.
			dict.Add(gd.id,gd);
		}
		
		return dict;
		
	}
	

}
