/*
 * Drives one pooled battle effect from launch to impact. After an optional start delay, it follows
 * either a Bezier curve set by setBezier or a straight line to the point set by setTarget. On
 * arrival it calls onCollider, which can redirect the effect, spawn the effects queued with
 * setEffect, and call hitHer on each object in toList. hitHer computes damage from skillNow and
 * the two player components and applies it through player.onLife. Effects are released through
 * dataCache.DestroyFightObj. init resets the fields for reuse and unregisters the pause listeners
 * that Awake or initMap registered.
 */
using UnityEngine;
public class skillFx : MonoBehaviour {
	/// <summary>
	/// Destination of straight-line movement, written by setTarget, flyToNext and the return leg in
	/// onCollider.
	/// </summary>
	private Vector3 target=new Vector3();
	private bool isMove;
	public float moveSpeed=15;
	/// <summary>
	/// Start delay in seconds; Update counts deleyCount up to it and does nothing else until it
	/// elapses.
	/// </summary>
	private float deley;
	private float deleyCount;
	public bool isShake;
	public skillsData skillNow;
	public bool isDel;
	/// <summary>
	/// Lifetime in seconds, counted alongside movement. When delayDelCount reaches it the effect is
	/// released, even mid-flight.
	/// </summary>
	public float delayDel;
	public float delayDelCount;
	public bool isBezier;
	public Bezier myBezier;
	public string hitRes;
	/// <summary>
	/// Normalized heading at launch. Update treats any change from it as having reached or passed
	/// the target.
	/// </summary>
	public Vector3 tmpdir;
	public GameObject parent;
	public System.Collections.Generic.List<effectsObj> effects=new System.Collections.Generic.List<effectsObj>();
	public int parentDir=1;
	public Vector3 hitResPos=Vector3.zero;
	private Vector3 dir;
	public bool timeScaleZeroRun=false;
	public bool timeScaleZeroRunBreak=false;
	public 	map terrainMap;
	/// <summary>
	/// Objects this effect damages. In isGuanChuan mode they are hit and removed one at a time as
	/// the effect passes them.
	/// </summary>
	public System.Collections.Generic.List<GameObject> toList=new System.Collections.Generic.List<GameObject>();
	public bool isGuanChuan=false;
	public bool isFill=false;
	public int hitCount=0;

	bool isStop=false;
	public int id;
	public float collideResDelayHurt=0f;
	public bool isCollideResDelay=false;
	public bool isBack=false;
	public Vector3 backPos;
	/// <summary>
	/// Objects hit on the outward leg while isBack is set; they become toList for the return leg to
	/// backPos.
	/// </summary>
	public System.Collections.Generic.List<GameObject> backList=new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// While moving with isHangover, hangoverRes is spawned at hangoverStart, which then steps
	/// hangoverLen along x toward the effect.
	/// </summary>
	public bool isHangover=false;
	public string hangoverRes;
	public Vector3 hangoverStart=new Vector3();
	public float hangoverTime=4.0f;
	public float hangoverLen=1.0f;

	/// <summary>
	/// With isGuang, guangStart, guang and guangEnd are drawn between bonePos and this effect, and
	/// destoroySelf releases all three with it.
	/// </summary>
	public bool isGuang=false;
	public Spine.Bone bone;
	public bool boneSelf=false;
	public Vector3 bonePos;
	public Quaternion boneQua;
	public skillFx guangStart;
	public skillFx guangEnd;
	public skillFx guang;
	public GameObject guangFollowTo;

	public player realParent;
	public bool isPause=false;

	/// <summary>
	/// Besides caching the map and subscribing to pause events, record and playback modes register
	/// the effect in battleSkills and take a sequential id, which onCollider reports.
	/// </summary>
	private void Awake()
	{

		if(null!=BattleMain.Instance && null!=BattleMain.Instance.terrain){
			terrainMap=BattleMain.Instance.terrain.GetComponent<map>();
		}
		
		UIEventCenter.AddEventListener("actors_start",setStart );
		UIEventCenter.AddEventListener("actors_stop",setStop);

		if(dataCache.Instance.isRecordReport||dataCache.Instance.isPlaybackReport1){
			BattleMain.Instance.battleSkills.Add(this);
			id=dataCache.Instance.skillfxCount++;
		}
	}
	/// <summary>
	/// Repeats Awake's map lookup and subscriptions without taking a new id. A pooled instance
	/// needs this after init to react to pause events again.
	/// </summary>
	public void initMap(){
		if(null!=BattleMain.Instance && null!=BattleMain.Instance.terrain){
			terrainMap=BattleMain.Instance.terrain.GetComponent<map>();
		}
		
		UIEventCenter.AddEventListener("actors_start",setStart );
		UIEventCenter.AddEventListener("actors_stop",setStop);
	}
	
	/// <summary>
	/// Returns fields to their defaults for reuse. target, myBezier, backPos, hangoverStart and id
	/// are not reset here, so callers must set them again.
	/// </summary>
	public void init(){
		isMove=false;
		moveSpeed=15;
		deley=0;
		deleyCount=0;
		isShake=false;
		skillNow=null;
		isDel=false;
		delayDel=0;
		delayDelCount=0;
		isBezier=false;
		effects.Clear();
		hitRes=null;
		parent=null;
		parentDir=1;
		hitResPos.Set(0,0,0);
		timeScaleZeroRun=false;
		timeScaleZeroRunBreak=false;
		toList.Clear();
		isGuanChuan=false;
		isFill=false;
		hitCount=0;
		isStop=false;
		collideResDelayHurt=0f;
		isCollideResDelay=false;
		isBack=false;
		if(null!=backList){backList.Clear();}
		isHangover=false;
		hangoverRes=null;
		hangoverTime=4.0f;
		hangoverLen=1.0f;
		isGuang=false;
		bone=null;
		boneSelf=false;
		guangStart=null;
		guangEnd=null;
		guang=null;
		guangFollowTo=null;
		realParent=null;
		isPause=false;
		UIEventCenter.RemoveEventListener("actors_start",setStart );
		UIEventCenter.RemoveEventListener("actors_stop",setStop);
	}

	/* 暂停回调*/
	public void setStop(GameObject go){
		// Effects with timeScaleZeroRun ignore the stop event, and Update keeps running them.
		if(timeScaleZeroRun){
			return;
		}
		isPause=true;
		// Pauses every child particle system; setStart later resumes only those still paused.
		ParticleSystem[] lstPac=this.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem pac in lstPac){
			pac.Pause();
		}
	}
	
	/* 继续战斗回调 */
	public void setStart(GameObject go){
		isPause=false;
		ParticleSystem[] lstPac=this.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem pac in lstPac){
			if(pac.isPaused){
				pac.Play();
			}
		}
	}
	/// <summary>
	/// Hard stop, separate from the pause event: Update returns before any check, so the effect
	/// neither moves nor is released.
	/// </summary>
	public void setStop(bool s){
		isStop=s;
	}

	void destoroySelf()
	{
		// The three beam parts are released together with this effect, so all of them must be set
		// whenever isGuang is true.
		if(isGuang){
			dataCache.Instance.DestroyFightObj(this.guang.gameObject);
			dataCache.Instance.DestroyFightObj(this.guangStart.gameObject);
			dataCache.Instance.DestroyFightObj(this.guangEnd.gameObject);
		}
		dataCache.Instance.DestroyFightObj(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {

		if(isStop){
			return;
		}

		// Without a map, or once fightStatus is above zero, the effect releases itself instead of
		// running.
		if(null==terrainMap){
			destoroySelf();
			return;
		}
		if(terrainMap.fightStatus>0){
			destoroySelf();
			return;
		}

		if(isPause && !timeScaleZeroRun){
			return;
		}

		// Holds the frame's delta seconds, used by every timer and movement step below.
		float timeScale=Time.deltaTime;
			
		if(deley>0){
			deleyCount+=timeScale;
			
			// The frame on which the delay ends still returns, so movement starts on the next
			// frame.
			if(deleyCount>=deley){
				deley=0;
			}
			return;
		}
		
		if(delayDel>0){
			delayDelCount+=timeScale;
			if(delayDelCount>=delayDel){
				// Deferred damage carriers deal their hits here, just before release, except
				// during playback.
				if(isCollideResDelay && !dataCache.Instance.isPlaybackReport1){
					onCollider(); 
				}

				destoroySelf();
				return;
			}
		}
		

		// The bone position is taken relative to parent, with x mirrored when parentDir is -1. For
		// example, bone x 1.5 under a facing of -1 gives parent x - 1.5.
		if(null!=bone && !isStop){
			Vector3 angle=new Vector3(0,0,bone.WorldRotation);
			float xx=bone.worldX;
			
			boneQua=Quaternion.Euler(angle);
			
			if(parentDir==-1){
				xx=-xx;
			}
			bonePos=parent.transform.position+new Vector3(xx,bone.worldY,0);
			if(boneSelf){
				this.transform.position=bonePos;
				this.transform.localRotation=boneQua;
				this.transform.localScale=new Vector3(bone.WorldScaleX,bone.worldScaleY,1);
			}
			
		}
		
		if(isGuang){
			if(null!=guangFollowTo){
				// Keeps the beam end on the followed object, offset by hitResPos.
				this.transform.position=guangFollowTo.transform.position+hitResPos;
			}
			
			if(null!=bone){
				guangStart.transform.position=bonePos;
				Vector3 dir=(this.transform.position-bonePos);
				float dis=dir.magnitude;
				// A zero length is raised to 0.1 so the scale and the Asin argument below never
				// divide by zero.
				if(dis==0){
					dis=0.1f;
				}
				dir.Normalize();
				// Stretches the beam so its collider width equals the distance; a size.x of 2 and
				// a distance of 6 give an x scale of 3. The beam is then placed at the midpoint.
				guang.transform.localScale=new Vector3(dis/guang.GetComponent<BoxCollider>().size.x,1,1);
				guang.transform.position=bonePos+(dir*(dis/2));
				
				guangEnd.transform.position=this.transform.position;
				// Angle in degrees from the midpoint-to-end height over half the length. A
				// midpoint 1 below the end with half-length 2 gives asin(-0.5), or -30 degrees,
				// and the sign is flipped by parentDir.
				float rot=Mathf.Asin((guang.transform.position.y-this.transform.position.y)/(dis/2))/(Mathf.PI/180.0f);
				
				
				if(parentDir==-1){
					guang.transform.rotation=Quaternion.Euler(new Vector3(0,0,rot));
				}else{
					
					guang.transform.rotation=Quaternion.Euler(new Vector3(0,0,-rot));
				}
				
			}
			
		}
		
		// The curve parameter tm grows by delta times moveSpeed, so at the default speed of 15 the
		// curve takes about 0.067 seconds of frames.
		if(isBezier){
			if(myBezier.tm<=1){
				this.transform.position=myBezier.GetPointAtTime(myBezier.tm);
				
				tmpdir=myBezier.dir;
				
				Vector3 dir=myBezier.getDir(myBezier.tm);
				
				
				// Faces the effect along the curve tangent, measured in degrees from the x axis.
				float rot=Mathf.Atan2(dir.y,dir.x)/(Mathf.PI/180.0f);
				
				this.transform.rotation=Quaternion.Euler(new Vector3(0,0,rot));
				
				myBezier.tm+=timeScale*moveSpeed;
			}else{
				
				isBezier=false;
				
				// Snaps to myBezier.p3 and fires onCollider once, unless damage is deferred or
				// this is playback.
				this.transform.position=myBezier.p3;
				if(!isCollideResDelay && !dataCache.Instance.isPlaybackReport1){
					onCollider(); 
				}
			}
			// Bezier flight never falls through to straight-line movement in the same frame.
			return;
		}
		
		if(isMove ){
			dir=target-this.transform.position;
			
			dir.Normalize();
			// Arrival is detected by the heading changing rather than by distance; Unity's Vector3
			// inequality is approximate. An overshoot flips dir, which ends the move without
			// snapping to target.
			if(tmpdir!=dir || target==this.transform.position){
				
				isMove=false;
				
				// Objects not reached are dropped, so onCollider's damage pass does not hit them.
				if(isGuanChuan){
					toList.Clear();
				}
				if(!isCollideResDelay && !dataCache.Instance.isPlaybackReport1){
					onCollider(); 
				}
				
				return;
				
			}else{
				
				if(isHangover){
					// Spawns at most one trail piece per frame, once the effect is at least as
					// close to target in x as hangoverStart. For example, with target x 10 and the
					// effect at 2.5, pieces start at x 0, 1 and 2 on successive frames.
					if(Mathf.Abs(hangoverStart.x-target.x)>=Mathf.Abs(this.transform.position.x-target.x)){
						skillFx s= dataCache.Instance.loadFightObj("Effects/"+hangoverRes,1f,hangoverStart);
						s.delayDel=hangoverTime;
						hangoverStart.x+=hangoverLen;
					}
					
				}
				
				if(isGuanChuan){
					// Hits at most one object per frame, the first in toList the effect has
					// reached along x. It is removed before the loop breaks, so the list is not
					// enumerated after a removal.
					for(int i=0;i<toList.Count;i++){
						GameObject o=toList[i];
						if(Mathf.Abs(o.transform.position.x-target.x)>=Mathf.Abs(this.transform.position.x-target.x)){
							hitHer(o);
							if(isBack){
								backList.Add(o);
							}
							toList.Remove(o);
							break;
						}
					}
				}
				
				this.transform.Translate(dir*moveSpeed*timeScale,Space.World);
			}
			
			
		}
		
	}
	
	/*设置所有移动参数*/
	public int setTarget(skillsData s,Vector3 pos,float d,GameObject p){
		// Starts straight-line flight: tmpdir becomes the reference heading, and realParent is
		// taken from the transform parent when there is one. The return value is always 0.
		skillNow=s;
		parent=p;
		deley=d;
		target.Set(pos.x,pos.y,pos.z);
		isMove=true;
		tmpdir=target-this.transform.position;
		tmpdir.Normalize();
		if(null!= this.gameObject.transform.parent) {
			this.realParent=this.gameObject.transform.parent.gameObject.GetComponent<player>();
		}
		
		return 0;
	}

	/// <summary>
	/// Control points are lifted by the launch distance times b.x and b.y. For example, (0,0) to
	/// (10,0) with b of (0.5,0.2) gives p2 (0,5) and p3 (10,2). The start delay and isMove are left
	/// as they are.
	/// </summary>
	public int setBezier(skillsData s,Vector3 myPos,Vector3 pos,Vector2 b,GameObject p){
		parent=p;
		skillNow=s;
		//贝尔曲线飞行
		
		
		dir=pos-myPos;
		
		Vector3 p2=myPos;
		Vector3 p3=pos;
		
		p2.y+=dir.magnitude * b.x; 
		p3.y+=dir.magnitude * b.y; 
		if(null==myBezier){
			myBezier=new Bezier();
		}
		
		myBezier.init(myPos,p2,p3,pos);
		isBezier=true;
		if(null!= this.gameObject.transform.parent) {
			this.realParent=this.gameObject.transform.parent.gameObject.GetComponent<player>();
		}
		return 0;
	}
	
	/*附加技能*/
	public void setEffect(string name,Vector3 pos){
		// The queued effect is spawned by onCollider at this position plus hitResPos.
		effectsObj o=new effectsObj();
		o.name=name;
		o.pos.Set(pos.x,pos.y,pos.z);
		
		effects.Add(o);
	}

	/*飞向下一个目标*/
	void flyToNext(GameObject to){
		// Aims at the next object plus hitResPos, and resets tmpdir so Update's arrival test
		// applies to the new leg. The object then hands itself to terrainMap.addTmpClose and
		// deactivates.
		target=to.transform.position+hitResPos;
		Vector3 look=target-this.transform.position;
		look.Normalize();
		this.transform.rotation=Quaternion.LookRotation(look);
		this.transform.Rotate(new Vector3(0,-90,0));
		isMove=true;
		tmpdir=target-this.transform.position;
		tmpdir.Normalize();
		terrainMap.addTmpClose(0.05f,this.gameObject);
		this.gameObject.SetActive(false);
	}
	
	/*碰撞回调*/
	public void onCollider(){
		// Order matters: report the hit, then the return leg, bounce modes, chained effects,
		// damage and release. isBack, and isFill for origins 15, 16 and 17, end here without
		// dealing the normal damage pass.
		if(dataCache.Instance.isRecordReport){
			PlaybackManager.instance.AddHitReport(id);
		}

		// Turns the effect around toward backPos, with the objects hit outbound as the new
		// targets.
		if(isBack){
			toList.Clear();
			toList.AddRange(backList);
			target=backPos;
			isMove=true;
			tmpdir=target-this.transform.position;
			tmpdir.Normalize();
			isBack=false;
			return;
		}

		if(isFill){
			if(null==skillNow){
				return;
			}
			// Objects whose player status is 4 are dropped, iterating a copy because removing
			// while enumerating toList would throw.
			System.Collections.Generic.List<GameObject> checkList=new System.Collections.Generic.List<GameObject>(toList);
			foreach(GameObject o in checkList){
				if(o.GetComponent<player>().status==4){
					toList.Remove(o);
				}
			}
			checkList.Clear();

			// Bounces through toList using skillNow.flipCount. With three targets starting at
			// count 0, it hits indexes 0, 1, 2, 0, 1 and is released at count 5. A single target
			// forces count 4, giving one hit and then release.
			if(skillNow.skillAction.origin==15){
				if(toList.Count==0){
					destoroySelf();
					return;
				}
				if(toList.Count==1){
					skillNow.flipCount=4;
				}
				int index=skillNow.flipCount%toList.Count;
				skillNow.flipCount++;
				hitHer(toList[index]);
				if(skillNow.flipCount==5){
					destoroySelf();
				}else{
					flyToNext(toList[skillNow.flipCount%toList.Count]);
				}
				return;
			}

			// Hits and removes the first target, flies to the next, and releases itself once the
			// list is empty.
			if(skillNow.skillAction.origin==16 || skillNow.skillAction.origin==17){
				if(toList.Count>=1){
					GameObject first=toList[0];
					hitHer(first);
					toList.Remove(first);
				}
				if(toList.Count==0){
					destoroySelf();
				}else{
					flyToNext(toList[0]);
				}
				return;
			}
		}
		
		//显示附带的技能
		if(effects.Count>0){
			int count=0;
			foreach(effectsObj o in effects){
				skillFx s= dataCache.Instance.loadFightObj("Effects/"+o.name);
				s.delayDel=4.0f;
				
				s.transform.position=o.pos + hitResPos;
				
				if(count==0 && collideResDelayHurt>0){
					s.isCollideResDelay=true;
					s.delayDel=collideResDelayHurt;
					s.parent=this.parent;
					s.hitRes=this.hitRes;
					s.hitResPos=this.hitResPos;
					s.toList.AddRange(this.toList);

					s.skillNow=skillNow;
					
					//添加后面的附加技能
					int cou=0;
					foreach(effectsObj op in effects){
						if(cou==0){
							cou++;
						}else{
							s.setEffect(op.name,s.transform.position);
							cou++;
						}

					}
					
					// Clearing toList makes the damage pass below do nothing, and the break leaves
					// the remaining effects to the delayed carrier.
					toList.Clear();
					
					break;
				}
				count++;
			}
		}
		
		//伤害结算
		if(null!=toList){
			foreach(GameObject o in toList){
				hitHer(o);
			}
		}
		
		// Only effects flagged isDel are released on impact; others live until delayDel runs out.
		if(isDel){
			destoroySelf();
		}
	}
	
	/// <summary>
	/// Each buff effect entry is cloned and stamped with the attacker's x. It is marked isFirst
	/// only when hitCount equals the current toList count.
	/// </summary>
	public void addBuff(player pla,float x){
		if(null!=skillNow.skillBuff){
			foreach(SkillBuffEffectInfoData o in skillNow.skillBuffEffect){
				SkillBuffEffectInfoData t=o.Clone();
				t.x=x;  

				//伤害是一个人一个人的
				//buff是最后一个伤害的人添加
				if(hitCount==toList.Count){//最后一个了
					
					t.isFirst=true;
					
				}
				
				pla.addBuff(skillNow.skillBuff,t);
			}
		}
	}

	/*命中某个目标*/
	public void hitHer(GameObject o){

		//操作对象不存在，有可能已经死亡了
		if(null==parent){
			return;
		}

		// Damage depends on skillDamage.type: 1 and 5 physical, 2 and 6 magic, 3 and 4 applied
		// directly before returning, and 8 a share of the target's life. The other types continue
		// to crits, absorption and the kill bonus.
		player myPlayer=parent.GetComponent<player>();

		if(null==o){
			return;
		}
		player pla=o.GetComponent<player>();
		
		if(pla.status==6){//已经死亡了的没必要重新死一遍
			return;
		}
		
		float dmg=1;
		/** 伤害计算规则：基础数值*倍率+加成，使用玩家甚至是npc加成的计算伤害时，进行一次伤害判定，伤害结果*（1+伤害结果×输出加成）*/
		/** 物伤 */
		float drc=0f;
		float reduce=0f;
		// hit is the skill's level from getSkillsLevel at position-1, or 1 for position 0. For NPC
		// attackers it is the NPC level minus levelCompensation.
		if(skillNow.skillDamage.type==5 || skillNow.skillDamage.type==1){
			float hit=0;
			
			float dmgLevel=1;
			float stepDamageLevel=1;
			if(null!=pla.hero){
				stepDamageLevel=pla.hero.getHeroStar().armorAddition;
			}
			
			if(null!=myPlayer.hero){
				
				if(skillNow.skillInfo.position==0){
					hit=1;
				}else{
					int[] skillsLevel=myPlayer.hero.getSkillsLevel();
					hit=skillsLevel[skillNow.skillInfo.position-1];
					
				}
				
				//稀有度作为因子影响物伤
				dmgLevel=myPlayer.hero.getHeroStar().dmgAddition;

			}else{
				hit=myPlayer.Npc.level-skillNow.skillInfo.levelCompensation;

			}

			float rr=myPlayer.GetHitCoefficient(0,skillNow,pla);
			rr+=pla.GetBeStruckCoefficient(0,skillNow,myPlayer);
			

			float armorAdd=0;
			armorAdd=pla.GetArmorAdd(0);

			//切割
			if(myPlayer.buff34 != null){
				float masterArmorAdd=myPlayer.GetArmorAdd(0);
				drc=(myPlayer.armorall*(1+masterArmorAdd)+myPlayer.buff7.u.armorall*stepDamageLevel*(1+masterArmorAdd)+myPlayer.buff8.u.armorall)*myPlayer.buff34.var2;
			}
			
			float masterPowerLimit=Mathf.Max(
				myPlayer.dmgall*(1+myPlayer.buff50.u.dmgall)+
				myPlayer.buff7.u.dmgall*dmgLevel*(1+myPlayer.buff50.u.dmgall) //英雄自身装备物伤
				+myPlayer.buff8.u.dmgall+drc,  //被动技能物攻加成
				0);
			
			// Defense after penetration, clamped at 0.
			float hitPowerLimit=Mathf.Max(pla.armorall*(1+armorAdd)
			                              +pla.buff7.u.armorall*stepDamageLevel*(1+armorAdd) //英雄自身装备物防
			                              +pla.buff8.u.armorall
			                              -(
				 myPlayer.armorpenetrate
				+myPlayer.buff7.u.armorpenetrate //英雄自身装备减伤穿透
				+myPlayer.buff8.u.armorpenetrate) //被动技能减伤穿透
				,0);
			
			//伤害=自己物伤-对方物防
			//最少自己物伤*10%
			dmg=( Mathf.Max(masterPowerLimit-hitPowerLimit,(int)(masterPowerLimit*0.1))*skillNow.skillDamage.multiple+skillNow.skillDamage.extra+skillNow.skillDamage.step*hit)*(1+rr);

			// A buff29 on the target lowers reduce by var3 when var1 matches the attacker's hero
			// type or NPC position. reduce is applied only after the crit step.
			if(pla.buff29!= null){
				if(null!=myPlayer.hero && myPlayer.hero.GetheroInfo().type==pla.buff29.var1){
					reduce-=pla.buff29.var3;
				}
				if(null!=myPlayer.Npc && myPlayer.Npc.position==pla.buff29.var1){
					reduce-=pla.buff29.var3;
				}
			}
				
			// For example, attack 200 against defense 150 gives max(50, 20) = 50. With multiple
			// 1.5, extra 10, step 2, hit 3 and rr 0.2, that is (75+10+6)*1.2 = 109.2. A times
			// value of 2 then halves it to 54.6.
			float multDam=1;
			if(skillNow.skillDamage.times>0){
				multDam=skillNow.skillDamage.times;
			}
			
			dmg=dmg/multDam;

			if(skillNow.skillDamage.type==5){
				// Type 5 passes the computed amount to the attacker's own onLife, and the same
				// amount still goes on to the target.
				myPlayer.onLife(dmg,null,false,skillNow.skillInfo.passiveMp,1);
			}
		}
		
		/** 魔伤 */
		if(skillNow.skillDamage.type==6 || skillNow.skillDamage.type==2){
			float hit=0f;
			
			float dmgLevel=1;
			float stepDamageLevel=1;
			
			if(null!=pla.hero){
				stepDamageLevel=pla.hero.getHeroStar().mrAddition;
			}
			
			if(null!=myPlayer.hero){
				
				if(skillNow.skillInfo.position==0){
					hit=1;
				}else{
					int[] skillsLevel=myPlayer.hero.getSkillsLevel();
					hit=skillsLevel[skillNow.skillInfo.position-1];
				}
				
				dmgLevel=myPlayer.hero.getHeroStar().powerAddition;
			}else{
				hit=myPlayer.Npc.level-skillNow.skillInfo.levelCompensation;
			}
			// Mirrors the physical branch with the magic stats. Here the attack-defense difference
			// is truncated to int, and buff24 adds a var2 share of the attack after scaling.
			float rr=myPlayer.GetHitCoefficient(1,skillNow,pla);
			rr+=pla.GetBeStruckCoefficient(1,skillNow,myPlayer);
			drc=0;
			float armorAdd=0;
			armorAdd=pla.GetArmorAdd(1);
			//切割
			if(myPlayer.buff35 != null){
				float masterArmorAdd=myPlayer.GetArmorAdd(1);
				drc=(myPlayer.mrall*(1+masterArmorAdd)+myPlayer.buff7.u.mrall*stepDamageLevel*(1+masterArmorAdd)+myPlayer.buff8.u.mrall)*myPlayer.buff35.var2;
			}

			float masterPowerLimit=Mathf.Max(myPlayer.powerall*(1+myPlayer.buff50.u.powerall)+myPlayer.buff7.u.powerall*dmgLevel*(1+myPlayer.buff50.u.powerall)+myPlayer.buff8.u.powerall+drc,0);
			
			float hitPowerLimit=Mathf.Max(pla.mrall*(1+armorAdd)+pla.buff7.u.mrall*stepDamageLevel*(1+armorAdd)+pla.buff8.u.mrall-(myPlayer.magicpenetrate+myPlayer.buff7.u.magicpenetrate+myPlayer.buff8.u.magicpenetrate),0);
			
			dmg=((Mathf.Max((int)(masterPowerLimit-hitPowerLimit),(int)(masterPowerLimit*0.1))*skillNow.skillDamage.multiple)+skillNow.skillDamage.extra+skillNow.skillDamage.step*hit)*(1+rr);
			if(myPlayer.buff24!= null){//影响魔攻
				dmg+=masterPowerLimit*myPlayer.buff24.var2;
			}
			if(pla.buff30!= null){
				if(null!=myPlayer.hero && myPlayer.hero.GetheroInfo().type==pla.buff30.var1){
					reduce-=pla.buff30.var3;
				}
				if(null!=myPlayer.Npc && myPlayer.Npc.position==pla.buff30.var1){
					reduce-=pla.buff30.var3;
				}
			}
			
			float multDam=1;
			if(skillNow.skillDamage.times>0){
				multDam=skillNow.skillDamage.times;
			}
			
			dmg=dmg/multDam;
			if(skillNow.skillDamage.type==6){
				myPlayer.onLife(dmg,null,false,skillNow.skillInfo.passiveMp,1);
			}
		}
		
		/* 真实伤害结算*/
		if(skillNow.skillDamage.type==3){
			float hit=0f;
			// The base comes from attack, power or current life for property 1, 2 or 3. Any other
			// property leaves it at 0.
			if(skillNow.skillDamage.property==1){
				
				float stepDamageLevel=1;
				if(null!=myPlayer.hero){
					stepDamageLevel=myPlayer.hero.getHeroStar().dmgAddition;
				}
				
				hit=myPlayer.dmgall+myPlayer.buff7.u.dmgall*stepDamageLevel+myPlayer.buff8.u.dmgall;
			}
			if(skillNow.skillDamage.property==2){
				float stepDamageLevel=1;
				if(null!=myPlayer.hero){
					stepDamageLevel=myPlayer.hero.getHeroStar().powerAddition;
				}
				hit=myPlayer.powerall+myPlayer.buff7.u.powerall*stepDamageLevel+myPlayer.buff8.u.powerall;
			}
			if(skillNow.skillDamage.property==3){
				hit=myPlayer.life;
			}
			hit=Mathf.Max(hit,0);

			if(null!=myPlayer.hero){
				float hh=1;
				if(skillNow.skillInfo.position==0){
					hh=1;
				}else{
					int[] skillsLevel=myPlayer.hero.getSkillsLevel();
					hh=skillsLevel[skillNow.skillInfo.position-1];
				}
				dmg=hit*skillNow.skillDamage.multiple+skillNow.skillDamage.extra+hh*skillNow.skillDamage.step;
			}else{
				dmg=hit*skillNow.skillDamage.multiple+skillNow.skillDamage.extra+(myPlayer.Npc.level-skillNow.skillInfo.levelCompensation)*skillNow.skillDamage.step;
			}

			
			float multDam=1;
			if(skillNow.skillDamage.times>0){
				multDam=skillNow.skillDamage.times;
			}

			// True damage skips crits, reduce, buff47 and shields, and returns right after onLife.
			dmg=dmg/multDam;

			addBuff(pla,parent.transform.position.x);

			pla.onLife(dmg,hitRes,false,skillNow.skillInfo.passiveMp,1);
			return;
		}
		
		/** 效果伤害计算规则：基础数值*倍率 */
		if(skillNow.skillDamage.type==4){
			if(null!=myPlayer.hero){
				float hh=1;
				if(skillNow.skillInfo.position==0){
					hh=1;
				}else{
					int[] skillsLevel=myPlayer.hero.getSkillsLevel();
					hh=skillsLevel[skillNow.skillInfo.position-1];
				}
				// Flat damage of extra plus step times level, passed to onLife with mode 2.
				dmg=skillNow.skillDamage.extra+skillNow.skillDamage.step*hh;
			}else{
				dmg=skillNow.skillDamage.extra+skillNow.skillDamage.step*(myPlayer.Npc.level-skillNow.skillInfo.levelCompensation);
			}
			
			float multDam=1;
			if(skillNow.skillDamage.times>0){
				multDam=skillNow.skillDamage.times;
			}
			
			dmg=dmg/multDam;

			addBuff(pla,parent.transform.position.x);
			pla.onLife(dmg,hitRes,false,skillNow.skillInfo.passiveMp,2);
			return;
		}
		
		/* 百分比伤害 */
		if(skillNow.skillDamage.type==8){
			// multiple is a fraction of the target's current life; this value then goes through
			// crits and shields.
			dmg=pla.life*skillNow.skillDamage.multiple;
		}
		
		
		bool cr=false;
		if(skillNow.skillInfo.position ==0){//普攻
			
			//暴击
			
			int hit=UnityEngine.Random.Range(0,1000);
			int hit1=hit;
			string key="CRITICAL";


			// Recording stores each roll under hero, group, fight count and key. Playback reads it
			// back and falls back to the fresh roll when the lookup gives -1.
			if(dataCache.Instance.isRecordReport && !dataCache.Instance.isPlaybackReport){
				int count=dataCache.Instance.getFightCount(myPlayer.heroId,myPlayer.group,false);
				PlaybackManager.instance.AddFightCountRecord(myPlayer.heroId,myPlayer.group,count,hit,key);
			}

			if(dataCache.Instance.isPlaybackReport){
				dataCache.Instance.fightCount1++;
				dataCache.Instance.fightString+=myPlayer.heroId+", ";
				if(dataCache.Instance.fightCount1==20){
					print(dataCache.Instance.fightString);
				}
				int count=dataCache.Instance.getFightCount(myPlayer.heroId,myPlayer.group,false);
				hit=PlaybackManager.instance.GetFightCountValue(myPlayer.heroId,myPlayer.group,count,key);
				
				if(hit==-1){
					hit=hit1;
				}
			}

			if(hit<myPlayer.crit){
				cr=true;
				dmg=dmg*2;
			}
			
			// A buff25 at count 2 adds var3 once and is then consumed.
			if(myPlayer.buff25!= null && myPlayer.buff25.count==2){
				dmg=dmg+myPlayer.buff25.var3;
				myPlayer.buff25=null;
			}
		}
		dmg=Mathf.Max(0,dmg+reduce);
		
		addBuff(pla,parent.transform.position.x);
		
		// buff47's count absorbs damage first. Count 100 against 30 leaves 70 and deals 0. Against
		// 130, the buff ends and 30 plus the var-based bonus goes through.
		if(pla.buff47!= null){
			float s=pla.buff47.count-dmg;
			if(s>0){
				pla.buff47.count-=dmg;
				pla.onLife(dmg,null,false,skillNow.skillInfo.passiveMp,3);
				dmg=0;

			}else{
				dmg=Mathf.Abs(s)+(pla.buff47.var3+pla.buff47.var4*pla.buff47.skillLevel)*pla.buff47.var2;
				pla.buff47=null;
			}
			
		}
		
		//吸血
		if(skillNow.skillDamage.type==1){
			// Steal is per mille of the damage; 150 total steal on 200 damage returns (int)30 to
			// the attacker.
			if(myPlayer.dmgsteal+myPlayer.buff7.u.dmgsteal+myPlayer.buff8.u.dmgsteal >0){
				myPlayer.onLife((int)((myPlayer.dmgsteal+myPlayer.buff7.u.dmgsteal+myPlayer.buff8.u.dmgsteal)/1000*dmg),null,false,skillNow.skillInfo.passiveMp,1);
			}
			

			float dmg1=dmg;


			// Shields of type 1 or 2 absorb in list order, and the overflow carries on. The
			// absorbed total is reported to onLife with mode 3.
			foreach(buffShield sh in pla.buff9){
				if(dmg<=0){break;}
				if(sh.values<=0){continue;}
				if(sh.type==2 || sh.type==1){
					sh.values-=dmg;
					if(sh.values<=0){
						dmg=Mathf.Abs(sh.values);
						sh.values=0;
					}else{
						dmg=0;
						break;
					}

				}
			}
			if(dmg1!=dmg){
				pla.onLife(dmg1-dmg,null,false,skillNow.skillInfo.passiveMp,3);
			}
		}
		
		//吸血
		
		if(skillNow.skillDamage.type==2){
			if(myPlayer.magicsteal+myPlayer.buff7.u.magicsteal+myPlayer.buff8.u.magicsteal >0){
				myPlayer.onLife((int)((myPlayer.magicsteal+myPlayer.buff7.u.magicsteal+myPlayer.buff8.u.magicsteal)/1000*dmg),null,false,skillNow.skillInfo.passiveMp,1);
			}

			float dmg1=dmg;

			// Magic damage uses shields of type 1 or 3 in the same way.
			foreach(buffShield sh in pla.buff9){
				if(dmg<=0){break;}
				if(sh.values<=0){continue;}
				if(sh.type==3 || sh.type==1){
					sh.values-=dmg;
					if(sh.values<=0){
						dmg=Mathf.Abs(sh.values);
						sh.values=0;
					}else{
						dmg=0
						;break;
					}
					
				}
			}
			
			if(dmg1!=dmg){
				pla.onLife(dmg1-dmg,null,false,skillNow.skillInfo.passiveMp,3);
			}
			
		}
		
		int hp=pla.onLife(dmg,hitRes,cr,skillNow.skillInfo.passiveMp);
		
		// An onLife result of 1 triggers the kill bonus. The attacker gains 300 plus buff43 power
		// and, with buff44, heals that share of max life, capped at max.
		if(hp==1){
			
			
			float ff=300+myPlayer.buff43;
			
			myPlayer.setPower((int)ff);
			if(myPlayer.buff44 >0){

				float m=myPlayer.maxLife+myPlayer.buff7.u.maxLife+myPlayer.buff8.u.maxLife;
				float heal=m*myPlayer.buff44;
				myPlayer.life=Mathf.Min(myPlayer.life+heal,m);
				myPlayer.lifeUI((int)heal,3);

			}

			// Every unit in the attacker's side list, attackList for group 0 and hitList
			// otherwise, is told its target died.
			if(myPlayer.group==0){
				foreach(GameObject p in terrainMap.attackList){
					player m=p.GetComponent<player>();
					m.onTargetDie();
				}	
			}else{
				foreach(GameObject p in terrainMap.hitList){
					player m=p.GetComponent<player>();
					m.onTargetDie();
				}	
			}
			
			myPlayer.lifeUI((int)ff,5);
			
			//和终结技共同起效
			if(null!=terrainMap){
				// Kills by the same parent in a row are counted per side. From the second one on,
				// startWusha runs with the end time of the target's current track 0 animation.
				if(myPlayer.group==0){
					if(terrainMap.attackWin==parent){
						terrainMap.attackWinCount++;
					}else{
						terrainMap.attackWin=parent;
						terrainMap.attackWinCount=1;
					}
					
					if(terrainMap.attackWinCount>=2){
						terrainMap.startWusha(pla.skeAni.state.GetCurrent(0).EndTime,myPlayer,pla,true);
					}
				}else{
					if(terrainMap.hitWin==parent){
						terrainMap.hitWinCount++;
					}else{
						terrainMap.hitWin=parent;
						terrainMap.hitWinCount=1;
					}
					
					if(terrainMap.hitWinCount>=2){
						terrainMap.startWusha(pla.skeAni.state.GetCurrent(0).EndTime,myPlayer,pla,false);
					}
				}
			}
			
		}
		
	}
	
	/// <summary>
	/// Multiplies particle speed, size, gravity, emitter velocities, animator forces and trail
	/// widths by the factor. Calls compound, so 0.5 applied twice leaves 0.25.
	/// </summary>
	public void ScaleTrailRenderers (float scaleFactor) {
		
		ParticleSystem[] lpar=this.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem o in lpar){
			o.startSpeed*=scaleFactor;
			o.startSize*=scaleFactor;
			o.gravityModifier*=scaleFactor;
		}
		
		ParticleEmitter[] lstPs =this.GetComponentsInChildren<ParticleEmitter>();
		ParticleAnimator[] lstPa=this.GetComponentsInChildren<ParticleAnimator>();
		
		foreach ( ParticleEmitter o in  lstPs ){
			
			o.minSize *= scaleFactor;
			o.maxSize *= scaleFactor;
			
			o.worldVelocity *= scaleFactor;
			o.localVelocity *= scaleFactor;
			o.rndVelocity *= scaleFactor;
			
		}
		
		foreach (ParticleAnimator o in  lstPa ){
			o.force *= scaleFactor;
			o.rndForce *= scaleFactor;
		}
		
		TrailRenderer  [] lstTrTenders = this.GetComponentsInChildren<TrailRenderer>();
		foreach(TrailRenderer o in  lstTrTenders ){
			o.startWidth *= scaleFactor;
			o.endWidth *= scaleFactor;
		}
	}
	
	/// <summary>
	/// Unregisters both pause listeners and drops references so a destroyed effect receives no
	/// further events.
	/// </summary>
	public void OnDestroy()
	{
		UIEventCenter.RemoveEventListener("actors_start",setStart );
		UIEventCenter.RemoveEventListener("actors_stop",setStop);

		parent=null;
		terrainMap=null;
		myBezier=null;
		toList.Clear();
		skillNow=null;
		effects.Clear();
		if(null!=backList){backList.Clear();}

		bone=null;
		guangStart=null;
		guangEnd=null;
		guang=null;
		guangFollowTo=null;
		realParent=null;

	}
	
}
