/*
 * Sets up a Spine-animated battle unit, runs the timed pause and mask used around big casts, fires
 * one-shot triggers when the unit enters the screen or moves, and creates and removes buff
 * visuals. Awake caches the skeleton and the cameras and hooks animation completion, and Start
 * then builds the blood bar and subscribes to the actors_start, actors_stop, actors_close_mask and
 * actors_skill_cast events. OPenMask runs a pause whose length group-1 actors can extend through
 * setCast, and it broadcasts actors_start once no masks remain. buffDelEffect nulls every visual
 * reference it destroys, so a later buffAddEffect builds them again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine;

public partial class player : unit {
	/// <summary>
	/// 停顿1帧用
	/// </summary>
	private float _timeAtLastFrame = 0f;
	
	/// <summary>
	/// 施加卡顿的对象，不是施加卡顿的对象为Disabled
	/// </summary>
    private bool isBigAttack = false;

	/// <summary>
	/// 移动方向
	/// </summary>
	private Vector3 Ndir = Vector3.zero;

	/// <summary>
	/// 残影
	/// </summary>
	private Vector3 tmpdir;
    #region 残影的
    /// <summary>
    /// 残影
    /// </summary>
    public GameObject tmpGo;
    /// <summary>
    /// 残影
    /// </summary>
    public float tmpLen;
    #endregion
	
    #region buff相关
    /// <summary>
    /// buff1魔神
    /// </summary>
    public bool buff1;
    
    /// <summary>
    /// buff2攻击速度
    /// </summary>
    public bool buff2;
    public float buff2Init;
    public float buff2End;

    /// <summary>
    /// buff3攻击速度1次
    /// </summary>
    public bool buff3;
    public int buff3end;
    
    /// <summary>
    /// buff4锁定朝向
    /// </summary>
    public int buff4=1;
    
    /// <summary>
    /// buff5锁定朝向1次
    /// </summary>
    public bool buff5;
    
    /// <summary>
    /// buff6吸血
    /// </summary>
    private float buff6=0;
    
    /// <summary>
    /// buff7
    /// </summary>
    public buffList buff7;
    
    /// <summary>
    /// buff8
    /// </summary>
    public deBuffList buff8;
    
    /// <summary>
    /// 冥王护盾
    /// </summary>
    public List<buffShield> buff9;
    
    /// <summary>
    /// 护盾
    /// </summary>
    public bool buff10;
    
    /// <summary>
    /// 态势武士
    /// </summary>
    public bool buff13;
    public SkillBuffEffectInfoData buff13Effect;
	
    /// <summary>
    /// 顽强防御
    /// </summary>    
	public SkillBuffEffectInfoData buff14;
	
    /// <summary>
    /// 被暴击
    /// </summary>    
    public bool buff15;
	
    /// <summary>
    /// 态势武娘
    /// </summary>
    public bool timeScaleZeroRun = false;
    /// <summary>
    /// Reset to false by OPenMask together with timeScaleZeroRun when the pause ends.
    /// </summary>
    public bool timeScaleZeroRunBreak = false;
            
    /// <summary>
    /// 引蛇出洞
    /// </summary>
    public string buff16;

    /// <summary>
    /// 封印
    /// </summary>	
    public SkillBuffEffectInfoData buff20;

    /// <summary>
    /// 冰冻
    /// </summary>	
    public SkillBuffEffectInfoData buff21;
    
    /// <summary>
    /// 动摇
    /// </summary>	
    public SkillBuffEffectInfoData buff22;
    
    /// <summary>
    /// 晕迷
    /// </summary>	
    public SkillBuffEffectInfoData buff23;
    
    /// <summary>
    /// 惊吓
    /// </summary>	
    public SkillBuffEffectInfoData buff24;
    
    /// <summary>
    /// 发怒
    /// </summary>	
    public SkillBuffEffectInfoData buff25;
    
    /// <summary>
    /// 摔倒
    /// </summary>	
    public SkillBuffEffectInfoData buff26;

    /// <summary>
    /// 遇敌
    /// </summary>	
    public SkillBuffEffectInfoData buff27;
    
    /// <summary>
    /// 流血
    /// </summary>
    public float buff28;
    
    /// <summary>
    /// 匿名者
    /// </summary>
    public SkillBuffEffectInfoData buff29;
    
    /// <summary>
    /// 沉默
    /// </summary>
    public SkillBuffEffectInfoData buff30;
    
    /// <summary>
    /// 打击点
    /// </summary>
    public SkillBuffEffectInfoData buff32;
    
    /// <summary>
    /// 破防
    /// </summary>
    public SkillBuffEffectInfoData buff33;
    
    /// <summary>
    /// 神思
    /// </summary>
    public SkillBuffEffectInfoData buff34;
    
    /// <summary>
    /// 中毒
    /// </summary>
    public SkillBuffEffectInfoData buff35;
    public float buff36;
    
    /// <summary>
    /// 反射
    /// </summary>
    public float buff37;
    
    /// <summary>
    /// 冥王普攻
    /// </summary>
    public float buff38;

    /// <summary>
    /// 枪械普攻
    /// </summary>
    public SkillBuffEffectInfoData buff39;
    
    /// <summary>
    /// 冥土普攻
    /// </summary>
    public SkillBuffEffectInfoData buff40;

    /// <summary>
    /// 法器增血
    /// </summary>	
    public float buff41;
    
    /// <summary>
    /// 法器加攻击
    /// </summary>	
    public float buff42;
    
    /// <summary>
    /// 法器加防御
    /// </summary>	
    public float buff43;
    
    /// <summary>
    /// 法器加暴击
    /// </summary>	
    public float buff44;

    /// <summary>
    /// 三郡王换身
    /// </summary>	
    public bool buff45;

    /// <summary>
    /// 三郡王免疫
    /// </summary>	
    public SkillBuffEffectInfoData buff46;
    
    /// <summary>
    /// 三郡王闪避
    /// </summary>	
    public SkillBuffEffectInfoData buff47;

    /// <summary>
    /// 三郡王免控
    /// </summary>	
    public SkillBuffEffectInfoData buff48;
    
    /// <summary>
    /// 三郡王护盾
    /// </summary>	
    public SkillBuffEffectInfoData buff49;

    /// <summary>
    /// 卖大象普攻
    /// </summary>    
    public buffList buff50;
    #endregion
    /// <summary>
    /// Found by name in Awake, so it is null if no object is named that way; Start hands it to the
    /// blood bar and OPenMask uses its camera for the mask.
    /// </summary>
    public GameObject mainCam;
    public GameObject UICamera;
    public GameObject slaveCam;
    public SkeletonAnimation skeAni;
    public shadowTrace shadow;
    public float deleydie;
    private float deleyWin;
    private bool isDeleyWin;
    public bool isGetOut;
    private bool pangtongFuhuo;
    private bool skill8One;
    private bool businuhuo;
    /// <summary>
    /// A value of -1 makes buffAddEffect mirror effect offsets on x and turn the effect 180 degrees
    /// about y.
    /// </summary>
    public int direction = 1;
    /// <summary>
    /// Creates the collections before anything else can use them and fetches the SkeletonAnimation
    /// only if none was assigned. If no skeleton is found, no completion handler is attached.
    /// </summary>
    void Awake()
    {
        skillList = new ArrayList();
        mountPointList = new ArrayList();
        originalPos = Vector3.zero;

        if (null == skeAni)
        {
            skeAni = GetComponent<SkeletonAnimation>();
        }

        mainCam = GameObject.Find("Main Camera");
        UICamera = GameObject.Find("UICamera");
        slaveCam = GameObject.Find("Slave Camera");
        myBezier = new Bezier();

        if (null != skeAni)
        {
            skeAni.state.Complete += onComplete;
        }
		// Animation callbacks go through the time-based handler.
		onAnimation = OnAnimationByTime;
    }
    private UIBloodBar blood_Bar;
    public UIPowerFont powerFont;
    public GameObject UItx;
    /// <summary>
    /// Runs after Awake, so mainCam is already looked up when the blood bar is created. Only group
    /// 0 units are bound to a hero-list item, whose click calls Onclick.
    /// </summary>
    void Start() {

        // The bar is built only once, even if one was assigned earlier.
        if (null == blood_Bar) {
            blood_Bar = UIBloodBar.Create(transform, this, mainCam);
        }
        if (group == 0)
        {
            if (fightUI.instance)
            {
                int dataIndex = fightUI.instance.heroList.GetDataIndex(this);
                UItx = fightUI.instance.heroList.GetItem(dataIndex);
            }
            if (UItx)
            {
                // GetComponent returns null when the item has no UIEventListener, and the next
                // line needs one.
                UIEventListener lButtonListener = (UIEventListener)UItx.GetComponent<UIEventListener>();
                lButtonListener.onClick = Onclick;
            }
        }
        UIEventCenter.AddEventListener("actors_start", setStart);
        UIEventCenter.AddEventListener("actors_stop", setStop);
        UIEventCenter.AddEventListener("actors_close_mask", setMask);
        UIEventCenter.AddEventListener("actors_skill_cast", setCast);
    }
    public int pos;
    public Bezier myBezier;
    public Vector3 originalPos;
    public ArrayList mountPointList = null;
    /// <summary>
    /// Only group 1 units react to a cast. The first cast of a pause adds the sender's x position
    /// to castCount. Later casts only stretch the pause so that at least that much time remains.
    /// Example: castCount 3 and waitTime 2 leave 1 second; a sender at x 2.5 adds 1.5, so castCount
    /// becomes 4.5 and 2.5 seconds remain.
    /// </summary>
    public void setCast(GameObject go)
    {
        if (group != 1)
        {
            return;
        }
        // Units flagged to run during the pause are frozen here instead, because setStop skips
        // them.
        if (timeScaleZeroRun)
        {
            skeAni.timeScale = 0;
        }

        if (isFirstWait)
        {
            isFirstWait = false;
            castCount += go.transform.position.x;
        }
        else
        {
            float tcount = castCount - waitTime;
            if(tcount < go.transform.position.x){
                castCount += go.transform.position.x - tcount;
            }
        }
    }
    /// <summary>
    /// Freezes the animation only for units that are not flagged timeScaleZeroRun.
    /// </summary>
    public void setStop(GameObject go)
    {
        if (!timeScaleZeroRun && null != skeAni)
        {
            skeAni.timeScale = 0;
        }
    }
    /// <summary>
    /// Resumes normal animation speed. SkillDeley calls it with null, which is fine because the
    /// argument is ignored.
    /// </summary>
    public void setStart(GameObject go)
    {
        if (null != skeAni)
        {
            skeAni.timeScale = 1;
        }
    }
    /// <summary>
    /// Undoes resetPos by moving the unit from the mask layer back to Default.
    /// </summary>
    public void setMask(GameObject go)
    {
        if (LayerMask.LayerToName(gameObject.layer) == "mask")
        {
            NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("Default"));
        }
    }
    /// <summary>
    /// Waits t seconds, then sets status 4 and runs the death count.
    /// </summary>
    IEnumerator delayDieStatus(float t)
    {
        yield return new WaitForSeconds(t);
        status = 4;
        dieCount();
    }
    #region 三岛由纪夫技能
    /// <summary>
    /// 卡顿次数
    /// </summary>
    public float castCount = 0;
    /// <summary>
    /// 等待时间
    /// </summary>
    public float waitTime = 0;
    /// <summary>
    /// Resumes this unit after t seconds only if no cast has cleared isFirstWait yet.
    /// </summary>
    IEnumerator SkillDeley(float t) {
        yield return new WaitForSeconds(t);
        if (isFirstWait)
        {
            setStart(null);
        }
    }
    /// <summary>
    /// castCount is compared with waitTime, which builds up from frame deltas, so it acts as the
    /// pause length in seconds. It starts at t and setCast may raise it while the loop runs. The
    /// loop ends once waitTime passes castCount.
    /// </summary>
    IEnumerator OPenMask(float t)
    {
        isFirstWait = true;
        castCount = t;
        waitTime = 0;
        dataCache.Instance.openMask(mainCam.camera);
        while (waitTime <= castCount)
        {
            // deltaTime is added after each frame, so the pause lasts at least one frame even when
            // t is zero.
            yield return new WaitForEndOfFrame();
            waitTime += Time.deltaTime;
        }
        dataCache.Instance.closeMask();
        isBigAttack = false;
        timeScaleZeroRun = false;
        timeScaleZeroRunBreak = false;
        // Other masks may still be open. The layer is restored and all actors are resumed only
        // when the count drops to zero.
        if (dataCache.Instance.MaskCount <= 0)
        {
            if (LayerMask.LayerToName(gameObject.layer) == "mask")
            {
                NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("Default"));
            }
            UIEventCenter.DispatchEvent("actors_start", null);
        }
    }
    #endregion
    public void onStart(Spine.AnimationState state, int trackIndex)
    {
    }
    public void onEnd(Spine.AnimationState state, int trackIndex)
    {
    }
    
    /// <summary>
    /// Set again by OPenMask at the start of each pause. It marks whether setCast has seen its
    /// first cast yet.
    /// </summary>
    public bool isFirstWait = true;
    void showDialogue() { FightDialoguePop.Create(this);}
    /// <summary>
    /// Waits until the unit crosses its side's threshold. Group 0 needs x above screenPos.x and
    /// group 1 needs x below screenPos.y. Until then it returns and stays subscribed. Once crossed
    /// it shows a dialogue, unsubscribes so it runs only once, and plays every skillBegin skill
    /// against the opposing list.
    /// </summary>
    public void onEnterMap(GameObject go)
    {
        ArrayList attackData = null;
        if (group == 0)
        {
            Vector3 v3 = transform.position;
            if (v3.x > m.screenPos.x)
            {
                showDialogue();
                onEnterEvent -= onEnterMap;
            }
            else
            {
                return;
            }
            attackData = m.hitList;
        }
        else
        {
            if (transform.position.x < m.screenPos.y)
            {
                showDialogue();
                onEnterEvent -= onEnterMap;
            }
            else
            {
                return;
            }
            attackData = m.attackList;
        }
        foreach (skillsData item in skillBegin)
        {
            playSkill(item, attackData);
        }
    }
    public void onMove(GameObject go)
    {
        // The handler unsubscribes itself before the terrain check, so it fires at most once even
        // when terrain is null.
        onMoveEvent -= onMove;
        if (terrain == null)
        {
            return;
        }
        // The terrain object must carry a map component.
        terrain.GetComponent<map>().onNext();
    }

    #region android自动战斗ai
    /// <summary>
    /// 地图管理器
    /// </summary>
    public GameObject terrain;
    /// <summary>
    /// 地图
    /// </summary>
    public map m;
    #endregion
    /// <summary>
    /// Moves the unit onto the mask layer. setMask and the end of OPenMask move it back to Default.
    /// </summary>
    void resetPos()
    {
        NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("mask"));
    }
    #region 特效相关
    /// <summary>
    /// 释放buff特效
    /// </summary>
    /// <param name="d">buff数据</param>
    private void buffDelEffect(SkillBuffEffectInfoData d)
    {
        // Every reference is nulled after it is destroyed, because buffAddEffect only builds a
        // visual whose reference is null.
        if (null != d.effect)
        {
            dataCache.Instance.DestroyFightObj(d.effect);
            d.effect = null;
        }
        if (null != d.actor)
        {
            Destroy(d.actor);
            d.actor = null;
        }
        // bEffect must not be null, since its Count is read directly.
        if (d.bEffect.Count > 0)
        {
            foreach (boneEffect item in d.bEffect)
            {
                // The bone link is cleared as well, and buffAddEffect looks the bone up again on
                // the next add.
                item.b = null;
                if (null != item.go)
                {
                    dataCache.Instance.DestroyFightObj(item.go.gameObject);
                    item.go = null;
                }
            }
        }
    }

    /// <summary>
    /// 添加buff特效
    /// </summary>
    /// <param name="d">buff数据</param>
    private void buffAddEffect(SkillBuffEffectInfoData d)
    {
        // The effect is created only once, and calling this again leaves an existing effect alone.
        if (null == d.effect && null != d.res)
        {
            Vector3 r= new Vector3(0, 0, 0);
            Vector3 p = d.pos;
            if (direction == -1)
            {
                p.x = -p.x;
                r.y = 180;
            }
            // A y of exactly 6 is replaced by the BoxCollider height plus one. The unit must have
            // a BoxCollider for this case.
            if (p.y == 6)
            {
                p.y = GetComponent<BoxCollider>().size.y + 1;
            }
            skillFx fx = dataCache.Instance.loadFightObj("Effects/"+d.res, 1, (transform.position + p));
            fx.setStop(true);
            fx.transform.position = transform.position + p;
            fx.transform.rotation = Quaternion.Euler(r);
            // Parenting makes the effect follow the unit.
            fx.transform.parent = transform;
            d.effect = fx.gameObject;
        }
        if (null == d.actor && null != d.actorRes)
        {
            Quaternion rt = Quaternion.identity;
            if (group == 1)
            {
                // Group 1 actors face the other way.
                rt = Quaternion.Euler(new Vector3(0, 180, 0));
            }
            // The actor is placed at the unit's position but not parented, so it stays where it
            // spawns.
            d.actor = Instantiate(Assets.Load("Actors/" + d.actorRes + "/" + d.actorRes, typeof(Object), "actor" + d.actorRes), transform.position, rt) as GameObject;
        }
        if (d.bEffect.Count > 0)
        {
            foreach (boneEffect item in d.bEffect)
            {
                // The first pass finds the bone by name, so the name must exist in the skeleton.
                // It then loads the effect at the bone's position plus its offset rotated by the
                // bone angle.
                if (null == item.go)
                {
                    item.b = skeAni.skeleton.FindBone(item.name);
                    Vector3 r = new Vector3(0, 0, item.b.WorldRotation);
                    Quaternion rr = Quaternion.Euler(r);
                    item.go = dataCache.Instance.loadFightObj("Effects/"+item.res, 1, (transform.position + new Vector3(item.b.worldX, item.b.worldY, 0) + rr*item.pos));
                    item.go.setStop(true);
                    item.go.transform.parent = transform;
                }
                // This runs on every call, so calling the method again moves each bone effect to
                // its bone's current position, rotation and scale.
                Vector3 r1 = new Vector3(0, 0, item.b.WorldRotation);
                float y = item.b.worldX;
                Quaternion rt1 = Quaternion.Euler(r1);

                item.go.transform.localPosition = new Vector3(y, item.b.worldY, 0) + rt1 * item.pos;
                item.go.transform.localRotation = rt1;
                item.go.transform.localScale = new Vector3(item.b.WorldScaleX, item.b.worldScaleY,1);
            }
        }
    }
    #endregion
}
