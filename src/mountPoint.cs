/*
 * Parses a JSON array of mount descriptions into new mountPoint objects collected in the
 * receiver's mlist, so the receiver acts only as a container. Each position takes the first two
 * array values, with z set to 0. init does not set isShowTimeCount, go or boneGo.
 */
using System.Collections;
using SimpleJSON;
using Spine;
using UnityEngine;

public class mountPoint
{
	public string res;

	public string bone;

	public Vector3 pos;

	public float scale;

	public ArrayList mlist;

	public bool onTargetDie;

	public float isShowTime;

	public float isShowTimeCount;

	public string onSkill;

	public bool isShow = true;

	public GameObject go;

	public Spine.Bone boneGo;

	public void init(string str)
	{
		JSONNode jsonnode = JSON.Parse(str);
		this.mlist = new ArrayList();
		for (int i = 0; i < jsonnode.Count; i++)
		{
			mountPoint mountPoint = new mountPoint();
			mountPoint.res = (string)jsonnode[i]["res"];
			mountPoint.bone = (string)jsonnode[i]["bone"];
			mountPoint.pos = new Vector3(jsonnode[i]["position"][0].AsFloat, jsonnode[i]["position"][1].AsFloat, 0f);
			mountPoint.scale = jsonnode[i]["scale"].AsFloat;
			mountPoint.isShow = jsonnode[i]["isShow"].AsBool;
			mountPoint.isShowTime = jsonnode[i]["isShowTime"].AsFloat;
			mountPoint.onTargetDie = jsonnode[i]["onTargetDie"].AsBool;
			mountPoint.onSkill = (string)jsonnode[i]["onSkill"];
			this.mlist.Add(mountPoint);
		}
	}
}
