/*
 * Data for a skill buff effect. boneEffect pairs a resource with a position and rotation plus a
 * Spine Bone and skillFx slot, and SkillBuffEffectInfoData extends the table row with timing,
 * counters, GameObjects and a list of bone effects. Cloning copies the settings, while object and
 * timing fields start fresh.
 */
using System.Collections.Generic;

using Spine;

public class boneEffect{
	public string name;
	public string res;
	public UnityEngine.Vector3 pos;
	public UnityEngine.Vector3 rotation;
	public Bone b;
	public skillFx go;
	public boneEffect(){
	}


	/// <summary>
	/// Copies name, res, position and rotation only; the bone b and effect go start null on the
	/// copy.
	/// </summary>
	public boneEffect Clone()
	{
		boneEffect be=new boneEffect();
		be.name=name;
		be.pos=pos;
		be.res=res;
		be.rotation=rotation;
		return be;


	}

}

/// <summary>
/// skill_buff_effect
/// </summary>
public class SkillBuffEffectInfoData : SkillBuffEffectInfoDataBase
{
    public float startTime;
    public float endTime;
    public float nowTime;

    public float count;
    public bool isFirst;
    public string res;
    public UnityEngine.GameObject effect;
	public UnityEngine.GameObject actor;
	public string addOnsRes;
    public string actorRes;
    public int skillLevel;
    public int levelCompensation;
	public List<boneEffect> bEffect=new List<boneEffect>();
    public float interval = 1.0f;
    public UnityEngine.Vector3 pos = UnityEngine.Vector3.zero;
    public float x;

	public SkillBuffEffectInfoData(){

	}

	/// <summary>
	/// Deep-copies bEffect but leaves timing, count, isFirst, interval, x and the GameObject
	/// references at their defaults.
	/// </summary>
	public SkillBuffEffectInfoData Clone()
	{
		SkillBuffEffectInfoData info = new SkillBuffEffectInfoData();

		foreach(boneEffect be in bEffect)
		{			
			info.bEffect.Add(be.Clone());
		}
		info.id = this.id;
		info.buffId = this.buffId;
		info.type = this.type;
		info.var1 = this.var1;
		info.var2 = this.var2;
		info.var3 = this.var3;
		info.var4 = this.var4;
		info.res = this.res;
		info.pos = this.pos;
		info.addOnsRes = this.addOnsRes;
		info.skillLevel = this.skillLevel;
		info.actorRes = this.actorRes;
		info.levelCompensation = this.levelCompensation;
        info.isHitByChance = this.isHitByChance;
        return info;
	}
    
}
