/*
 * Runs one combat unit's fighting logic. Update is a per-frame state machine keyed on status: 1
 * walks toward a chosen target, 2 waits for the attack cooldown and then tries the active skill
 * and the regular skills through playSkill, 3 and 8 follow Bezier paths, 4 handles dying or
 * revival, 5 waits and then reports the result, and 7 slides to a fixed point. playSkill clones a
 * skill, picks targets, and may start a walk through move(0) when the target is out of range;
 * otherwise it applies buffs or starts Spine animations, then sets the lastcd and coolCdCount
 * timers. init must reset skill and buff state before a fight, and birth places the unit and
 * builds the bone-attached effects that onMountPoint moves each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Spine.Unity;
using Spine;

#pragma warning disable 0168
public partial class player : unit
{
    /// <summary>
    /// Return codes seen by callers are -1 (unit dead unless isDie, null skill, or an animated
    /// skill with no target lists), -99 (playback skip), 1 (trigger-1 skill still cooling down), 2
    /// (out of range and a walk was started) and 0 (cast, nothing to target, or secondary skill
    /// applied). Update stops trying further skills on 0 or 2. If move returns 1 for an immobile
    /// unit, the cast goes on even though the target is out of range.
    /// </summary>
    public int playSkill(skillsData skillTmp, ArrayList obj, bool isSecond = false, bool isDie = false, bool isLoop = false, int report = 0)
    {
        // isDie lets a unit that is already dying (status 4) still cast, for example a
        // death-triggered skill.
        if (!isDie)
        {
            if (status == 4)
                return -1;
        }

        // A null skill is reported as -1. Update's status-2 loop treats that as "try the next
        // skill", so a missing active skill does not block normal attacks.
        if (skillTmp == null)
            return -1;

        //跳过战报 对话且战报为0不播放对话动作
        if (dataCache.Instance.isPlaybackReport1 && report == 0)
        {
            return -99;
        }

        // Target lists are filled on this clone, so the stored skill is not changed. Only its
        // cooldown is written back at the end, through skillTmp.
        skillsData skill = skillTmp.Clone();
        UIPowerFont.Create(this, skill);

        //自动保存战报
        if (dataCache.Instance.isRecordReport)
        {
            PlaybackManager.instance.AddFightReport(heroId, group, skillTmp.skillInfo.id, isSecond, isDie, isLoop);
        }

        // coolCdCount holds an absolute Time.time deadline, not a remaining duration.
        if (skill.skillAction.trigger == 1)
        {
            if (skill.coolCdCount > Time.time)
            {
                return 1;
            }
        }

        chooseTarget(skill, obj);

        // None of the three target forms was filled by chooseTarget, so nothing is cast. The
        // cooldowns are not touched, and the skill can be tried again next frame.
        if (skill.toPos == Vector3.zero && skill.toList.Count == 0 && skill.to == null)
        {
            skill = null;
            return 0;
        }

        if (skill.skillAction.trigger == 1)
        {
            // Range is compared in tiles. For example, with attackRange 2, tileW 1.5 and a target
            // 6 units to the left, len is -6 and 6/1.5 = 4 tiles, which is more than 2. tmpLen
            // then becomes 3 world units, direction becomes -1, and move(0) switches to status 1.
            // Update then walks until the gap is 3 or less.
            float len = skill.toPos.x - (float)transform.position.x;
            if (skill.attackRange < UnityEngine.Mathf.Abs(len) / m.tileW)
            {
                // tmpLen and tmpGo are fields that status 1 in Update reads as the walk goal and
                // stop distance.
                tmpLen = skill.attackRange * m.tileW;
                if (skill.to != null)
                {
                    tmpGo = skill.to;
                }
                else if (skill.toList != null && skill.toList.Count > 0)
                {
                    tmpGo = skill.toList[0];
                }
                // tmpGo keeps its previous value when this cast has only a position target, so
                // this check only fails when no earlier walk target is stored either.
                if (tmpGo == null)
                {
                    return -1;
                }
                int moveRet = 0;
                // When len is exactly 0, moveRet stays 0 and the method still returns 2 without
                // moving.
                if (len > 0)
                {
                    direction = 1;
                    moveRet = move(0);
                }
                else if (len < 0)
                {
                    direction = -1;
                    moveRet = move(0);
                }
                if (moveRet == 0)
                {
                    return 2;
                }
            }
        }

        // A follow-up skill named by later is run first as a secondary cast. That path only
        // applies its buffs and returns, and its return code is ignored here.
        if (skill.skillAction.later > 0)
        {
            if (secondSkills.ContainsKey(skill.skillAction.later))
            {
                playSkill(secondSkills[skill.skillAction.later], obj, true);
            }
        }

        if (isSecond)
        {
            // rangeType 1 narrows the targets to the single primary target, dropping any extra
            // list entries.
            if (skill.skillInfo.rangeType == 1)
            {
                skill.toList.Clear();
                if (skill.to != null)
                    skill.toList.Add(skill.to);
            }
            foreach (GameObject go in skill.toList)
            {
                if (skill.skillBuff != null)
                {
                    // 被攻击者 添加对应buffer效果列表
                    foreach (SkillBuffEffectInfoData buff in skill.skillBuffEffect)
                    {
                        // Each target gets its own copy of the buff effect, stamped with the
                        // caster's x position at cast time.
                        SkillBuffEffectInfoData buf = buff.Clone();
                        buf.x = this.transform.position.x;
                        go.GetComponent<player>().addBuff(skill.skillBuff, buf);
                    }
                }
            }
            skill = null;
            return 0;
        }

        // Skills with an animation go through the full cast path below. Skills without one only
        // apply their buffs, in playSkillAddBuff.
        if (skill.ani != string.Empty && skill.ani != null)
        {
            if (skill.to == null && skill.toList == null)
                return -1;
            // The skill clip plays once on track 0. Then either stand or, when isLoop is set, the
            // same clip is queued looping.
            skeAni.state.SetAnimation(0, skill.ani, false);
            string aniName = "stand";
            if (isLoop)
            {
                aniName = skill.ani;
            }
            skeAni.state.AddAnimation(0, aniName, true, 0);
            onComplete(null, 0, 0);
            // The skill's events are queued into skillList with a back reference to this cloned
            // skill, so later event handling can read its targets.
            for (int i = 0; i < skill.events.Count; i++)
            {
                skillsEvent e = skill.events[i] as skillsEvent;
                e.skill = skill;
                this.skillList.Add(e);
            }
            // Triggers 2 and 23 are big casts. They freeze this skeleton (timeScale 0), broadcast
            // actors_stop, and show a mask for 0.5 + stopTime seconds. While the skeleton is
            // frozen, Update pushes lastcd forward each frame, so the pause does not use up attack
            // cooldown.
            if (skill.skillAction.trigger == 2 || skill.skillAction.trigger == 23)
            {
                this.timeScaleZeroRun = true;
                UIEventCenter.DispatchEvent("actors_stop");

                StartCoroutine(OPenMask(0.5f + skill.stopTime));
                skeAni.timeScale = 0f;
                skillFx fx = dataCache.Instance.loadFightObj("Effects/eft_qidong_001", 1f);
                fx.delayDel = 1f;
                fx.timeScaleZeroRun = true;
                fx.timeScaleZeroRunBreak = this.timeScaleZeroRunBreak;
                Vector3 size = GetComponent<BoxCollider>().size;
                fx.transform.position = transform.position + new Vector3(0, size.y * 0.2f, 0.5f);
                if (this.timeScaleZeroRunBreak)
                {
                    // PosTarget's x coordinate is used to carry the pause length to listeners of
                    // actors_skill_cast.
                    dataCache.Instance.PosTarget.transform.position = new Vector3(0.5f + skill.stopTime, 0f, 0f);
                    UIEventCenter.DispatchEvent("actors_skill_cast", dataCache.Instance.PosTarget);
                }
                isBigAttack = true;
                resetPos();
                StartCoroutine(SkillDeley(0.5f));
                // The power cost is reduced by buff41 and never goes below zero. For example, with
                // triggerVar 1000 and buff41 200, 800 is subtracted, so power 900 becomes 100
                // after the clamp. Update only tries the active skill while power is at least
                // 1000.
                int sub = skill.skillAction.triggerVar;
                sub = Math.Max(0, sub - (int)buff41);
                power -= sub;
                power = Mathf.Max(power, 0);

                if (buff25 != null)
                {
                    buff25.count = 2;
                }
            }
            if (skill.skillAction.trigger == 1)
            {
                // Normal attacks (trigger 1) pass activeMp to setPower.
                setPower(skill.skillInfo.activeMp);
            }
        }
        else
        {
            playSkillAddBuff(skill);
        }
        // 是否转向
        GameObject to = null;
        // The facing update uses the single target if there is one, otherwise the first list
        // entry. It only turns toward enemies, never toward allies hit by a support skill.
        if (skill.to != null)
        {
            to = skill.to;
        }
        else if (skill.toList != null && skill.toList.Count > 0)
        {
            to = skill.toList[0];
        }
        if (to != null)
        {
            if (to.GetComponent<player>().group != this.group)
            {
                Vector3 toPos = to.transform.position;
                float posLen = toPos.x - transform.position.x;
                if (posLen > 0)
                {
                    direction = 1;
                }
                if (posLen < 0)
                {
                    direction = -1;
                }
            }
            to = null;
        }

        // Both timers are absolute Time.time values. For example, with cd 2, buff6 0.5,
        // attackspeed 1 and bonus attack speeds 0.2 and 0.3, lastcd = now + 2 × 1.5 / 1.5 = now +
        // 2 seconds.
        skillTmp.coolCdCount = Time.time + skillTmp.coolCd;
        lastcd = Time.time + ((skillTmp.cd * (1 + buff6) / (attackspeed + buff8.u.attackspeed + buff7.u.attackspeed)));
        onSkill();
        return 0;
    }
	// 添加 buff 效果伤害
    public void playSkillAddBuff(skillsData skill)
    {
        // 横向 技能
        if (skill.skillInfo != null && skill.skillInfo.rangeType == 1)
        {
            // rangeType 1 narrows the targets to the primary target. The null check on skillInfo
            // is needed because this path runs for skills without an animation.
            skill.toList.Clear();
            if (skill.to != null)
                skill.toList.Add(skill.to);
        }
        // Targets are fetched with GetComponent<player>, so every entry in toList must be a unit
        // carrying this component.
        foreach (GameObject go in skill.toList)
        {
            if (skill.skillBuff != null)
            {
				// 被攻击者 添加对应buffer效果列表
                foreach (SkillBuffEffectInfoData buff in skill.skillBuffEffect)
                {
                    SkillBuffEffectInfoData buf = buff.Clone();
                    buf.x = this.transform.position.x;
                    go.GetComponent<player>().addBuff(skill.skillBuff, buf);
                }
            }
        }
    }
	
	// 清空 mountPointList
    public void clearMountPoint()
    {
        // Each effect is unparented before Destroy so it no longer follows this transform, and its
        // bone reference is dropped. The list is then emptied, so a later addMountPoint starts
        // fresh.
        if (mountPointList != null)
        {
            foreach (mountPoint mp in mountPointList)
            {
                mp.boneGo = null;
                if (mp.go != null)
                {
                    mp.go.transform.parent = null;
                    Destroy(mp.go);
                    mp.go = null;
                }

            }
            mountPointList.Clear();
        }
    }

    /// <summary>
    /// Parses the hero's effect JSON into mountPoint entries and appends them to mountPointList.
    /// Entries already in the list stay, so clearMountPoint should run first when rebuilding. Only
    /// entries with a bone name create an object. If the bone is not found, the effect is spawned
    /// at the world origin with no bone link, so onMountPoint will not move it.
    /// </summary>
    public void addMountPoint()
    {
        if (!StaticData.Instance.heroEffectDicitonry.ContainsKey(heroId))
        {
            return;
        }
        EffectsInfoData effect = StaticData.Instance.heroEffectDicitonry[heroId];

        if (effect.json != string.Empty)
        {
            mountPoint mp = new mountPoint();
            mp.init(effect.json);
            mountPointList.AddRange(mp.mlist);
        }

        foreach (mountPoint mp in mountPointList)
        {
            GameObject go = null;
            if (mp.bone != null && mp.bone != string.Empty)
            {
                Bone b = skeAni.skeleton.FindBone(mp.bone);
                if (b != null)
                {
                    Vector3 vector3 = new Vector3(0, 0, b.WorldRotation);
                    float boneX = b.worldX;
                    // The bone's world x is measured from the unit. When the unit faces left
                    // (rotated 180° about y in Update), the offset is negated so the effect stays
                    // on the visible side.
                    if (direction == -1)
                    {
                        boneX = 0 - boneX;
                    }
                    Quaternion quaternion3 = Quaternion.Euler(vector3);
                    // The local offset mp.pos is rotated by the bone's rotation before it is
                    // added, so the effect keeps its place relative to a tilted bone.
                    go = Instantiate(Assets.Load("Effects/" + mp.res, typeof(UnityEngine.Object), "effect" + mp.res), transform.position + new Vector3(boneX, b.worldY, 0) + quaternion3 * mp.pos, quaternion3) as GameObject;
                    go.transform.localScale = new Vector3(b.WorldScaleX, b.worldScaleY, 1f);
                    mp.boneGo = b;
                    go.transform.parent = transform;
                    mp.go = go;
                }
                else
                {
                    go = Instantiate(Assets.Load("Effects/" + mp.res, typeof(UnityEngine.Object), "effect" + mp.res), Vector3.zero, Quaternion.identity) as GameObject;
                    go.transform.localScale = Vector3.one;
                }
            }
            if (go != null)
            {
                go.transform.parent = gameObject.transform;
                mp.go = go;
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
    }

    /// <summary>
    /// Called every frame from Update with the frame time. It moves visible bone-linked effects to
    /// follow their bones, using the same mirroring as addMountPoint. It also hides timed effects:
    /// with isShowTime 2, the effect is deactivated once its accumulated time reaches 2 seconds,
    /// and the counter resets to 0.
    /// </summary>
    public void onMountPoint(float t)
    {
        foreach (mountPoint mp in mountPointList)
        {
            if (!mp.isShow)
                continue;
            if (mp.bone != string.Empty && mp.bone != null)
            {
                if (mp.boneGo != null)
                {
                    Vector3 vector3 = new Vector3(0, 0, mp.boneGo.WorldRotation);
                    float boneX = mp.boneGo.worldX;
                    if (direction == -1)
                    {
                        boneX = 0 - boneX;
                    }
                    mp.go.transform.position = transform.position + new Vector3(boneX, mp.boneGo.worldY, 0) + Quaternion.Euler(vector3) * mp.pos;
                    mp.go.transform.rotation = Quaternion.Euler(vector3);
                    mp.go.transform.localScale = new Vector3(mp.boneGo.WorldScaleX, mp.boneGo.worldScaleY, 1f);
                }
                // The show timer only runs for entries with a bone name. Entries without one stay
                // visible until something else hides them.
                if (mp.isShowTime > 0)
                {
                    mp.isShowTimeCount += t;
                    if (mp.isShowTimeCount >= mp.isShowTime)
                    {
                        mp.isShow = false;
                        mp.go.SetActive(false);
                        mp.isShowTimeCount = 0;
                    }
                }
            }
        }
    }

    public void initMap()
    {
        // m stays unset when no object named terrain exists. Update looks it up again if terrain
        // is still null.
        terrain = GameObject.Find("terrain");
        if (terrain != null)
        {
            m = terrain.GetComponent<map>();
        }
    }
    /// <summary>
    /// Resets per-fight state so a pooled unit can be reused. It clears skill slots and sets every
    /// buff field to its neutral value. It also returns each buff's effect objects to dataCache
    /// before emptying buffs.
    /// </summary>
    public void init(bool isBar=true)
    {
        initMap();
        isDeleyWin = false;
        deleyWin = 0;

        // 技能部分
        skills.Clear();
        skillBegin.Clear();
        skill4.Clear();
        skill5.Clear();
        skill6.Clear();
        skill7 = null;
        skill8 = null;
        skill24 = null;
        secondSkills.Clear();
        activeSkill = null;

        // 战斗部分
        timeScaleZeroRunBreak = false;
        // 护盾
        if (buff9 != null)
        {
            // The shield list is reused when it exists, so other holders of the same list see it
            // emptied.
            buff9.Clear();
        }
        else
        {
            buff9 = new List<buffShield>();
        }
        buff2 = false;
        buff3 = false;
        buff10 = false;
        buff13 = false;
        buff13Effect = null;
        buff14 = null;
        buff15 = false;
        // 窃取
        buff16 = null;
        // 眩晕
        buff5 = false;
        // 攻速
        buff6 = 0;
        // 冰冻
        buff4 = 1;
        // 门客
        if (buff7 != null)
            buff7 = null;
        if (buff8 != null)
            buff8 = null;
        // buff7 and buff8 are always recreated because playSkill and the revive path read buff7.u
        // and buff8.u without null checks.
        buff7 = new buffList();
        buff8 = new deBuffList();
        buff1 = false;
        // 闪避
        buff20 = null;
        // 免疫
        buff21 = null;
        // 阵营免疫
        buff22 = null;
        // 加BUFF效果
        buff23 = null;
        // 加BUFF效果给对方
        buff24 = null;
        // 治疗
        buff25 = null;
        // 回血效果给对方
        buff26 = null;
        // 驱散技能效果
        buff27 = null;
        // 是否能加BUFF
        buff28 = 0;
        // 获得更高回合数
        buff29 = null;
        // 受到某类型buff伤害减少
        buff30 = null;
        // 技能开大时不受buff影响
        buff32 = null;
        // 提高BUFF效果
        buff33 = null;
        // 灼烧武将技能不受伤害
        buff34 = null;
        // 对沉默的人进行增伤
        buff35 = null;
        // 受到武将技能伤害额外扣血武将攻击力的千分比的固定伤害
        buff36 = 0f;
        // 受到武将技能伤害增加
        buff37 = 0f;
        // 增加闪避率
        buff38 = 0f;
        // 伤害转护盾
        buff39 = null;
        // 天赋技能效果
        buff40 = null;
        // 能量回复效果
        buff41 = 0f;
        // 删除BUFF
        buff42 = 0f;
        // 恢复时自动出场
        buff43 = 0f;
        // 获得增加行动几率的buff
        buff44 = 0f;
        // 第一次行动延后
        buff45 = false;
        // 禁止移动
        buff46 = null;
        // 免死
        buff47 = null;
        // 免死后不会死亡
        buff48 = null;
        // 奥义禁止
        buff49 = null;
        buff50 = new buffList();

        isGetOut = false;
        foreach(var kvp in buffs)
        {
            if (kvp.Value.effect != null)
            {
                dataCache.Instance.DestroyFightObj(kvp.Value.effect);
                kvp.Value.effect = null;
            }
            foreach (boneEffect be in kvp.Value.bEffect)
            {
                if (be.go != null)
                {
                    dataCache.Instance.DestroyFightObj(be.go.gameObject);
                    be.go = null;
                }
            }
            kvp.Value.bEffect.Clear();
            if (kvp.Value.actor != null)
            {
                dataCache.Instance.DestroyFightObj(kvp.Value.actor);
                kvp.Value.actor = null;
            }
        }
        buffs.Clear();
        // onEnterEvent is pointed at onEnterMap again, so the next map entry runs that handler.
        onEnterEvent = onEnterMap;
    }
    /// <summary>
    /// Tints every region, mesh and skinned-mesh attachment by setting the color on its atlas page
    /// material. Slots drawn from the same page share that material, so all of them change
    /// together. Other attachment types are skipped.
    /// </summary>
    public void setColor(Color _color)
    {
        if (skeAni == null)
            return;
        var skeleton = skeAni.skeleton;
        if (skeleton == null)
        {
            return;
        }
        List<Slot> tmpvList = skeleton.DrawOrder;
        int count = tmpvList.Count;
        for (int i = 0; i < count; i++)
        {
            Slot slot = tmpvList[i];
            Attachment attachment = slot.attachment;
            object rendererObject = null;
            if (attachment is RegionAttachment)
            {
                rendererObject = ((RegionAttachment)attachment).RendererObject;
            }
            else if (attachment is MeshAttachment)
            {
                MeshAttachment meshAttachment = (MeshAttachment)attachment;
                rendererObject = meshAttachment.RendererObject;
            }
            else
            {
                if (attachment is SkinnedMeshAttachment)
                {
                    SkinnedMeshAttachment skinnedMeshAttachment = (SkinnedMeshAttachment)attachment;
                    rendererObject = skinnedMeshAttachment.RendererObject;
                }
                else
                {
                    continue;
                }
            }
            if (rendererObject != null)
            {
                ((rendererObject as AtlasRegion).page.rendererObject as Material).color = _color;
            }
        }
    }
    /// <summary>
    /// Update does nothing until fightUI exists. When recording reports, it also waits until
    /// PlaybackManager reports isComplete. Units with status 0 are inert.
    /// </summary>
    void Update()
    {
        if(fightUI.instance == null)
        {
            return;
        }
        if (dataCache.Instance.isRecordReport)
        {
            if (PlaybackManager.instance == null)
            {
                return;
            }
            if (!PlaybackManager.instance.isComplete)
            {
                return;
            }
        }

        if (status == 0)
            return;
        if (terrain == null)
        {
            terrain = GameObject.Find("terrain");
            m = terrain.GetComponent<map>();
        }
        float t = Time.deltaTime;
        // A frozen skeleton means a big-cast pause is running. lastcd is moved forward by the
        // frame time so the next attack is delayed by the same amount.
        if (skeAni.timeScale == 0)
        {
            lastcd += t;
            return;
        }
        if (Time.timeScale == 0)
        {
            return;
        }
        // This running total of unpaused frame time is what upBuff receives as the current time.
        _timeAtLastFrame += t;

        // r当前的角度 onRet旋转轴
        float r;
        Vector3 onRet;
        // ToAngleAxis gives the angle in degrees. The rotation is reset only when it does not
        // match the facing: 0 for right and 180 about y for left.
        transform.rotation.ToAngleAxis(out r, out onRet);
        if (direction == 1 && r != 0)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        if (direction == -1 && r != 180)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        onMountPoint(t);
        // In playback mode the current track entry is not passed to OnAnimation, so
        // animation-driven logic is skipped.
        if (!dataCache.Instance.isPlaybackReport1)
        {
            TrackEntry trackEntry = skeAni.state.GetCurrent(0);
            if (trackEntry != null)
            {
                prams = trackEntry;
                OnAnimation();
            }
        }
        if (shadow != null)
            shadow.update(t);

        upBuff(_timeAtLastFrame, t);
        // 往那个方向移动
        if (buff2)
        {
            if (myBezier.tm <= 1)
            {
                if (myBezier.tm < 0.35f)
                {
                    buff2End += t;
                }
                else if (myBezier.tm < 0.5f)
                {
                    buff2End -= t * 2;
                    if (buff2End <= 0.5f)
                    {
                        buff2End = 0.5f;
                    }
                }
                else
                {
                    buff2End += t * 2;
                }
                transform.position = myBezier.GetPointAtTime(myBezier.tm);
                myBezier.tm += t * buff2End;
            }
            else
            {
                // On landing the unit snaps to the curve's end point. If buff3 was also set, the
                // unit returns to status 2 so it can act again.
                transform.position = myBezier.p3;
                buff2 = false;
                buff2Init = 1;
                if (buff3)
                {
                    buff3 = false;
                    status = 2;
                }
            }
            return;
        }

        // Once both counters equal their list sizes, a group-0 unit reports onWin(false).
        // isDeleyWin makes sure this happens only once per unit.
        if (m.attackCount == m.attackList.Count && m.hitCount == m.hitList.Count)
        {
            if (!isDeleyWin)
            {
                isDeleyWin = true;
                if (group == 0)
                {
                    m.onWin(false);
                }
            }
        }
        // Status 1 walks toward tmpGo, which playSkill set. Both buff1 and buff45 pause the walk.
        if (status == 1)
        {
            if (buff1)
            {
                return;
            }
			
            if(buff45)
            {
                return;
            }
            
            float len = tmpGo.transform.position.x - transform.position.x;
            if (len > 0)
            {
                direction = 1;
            }
            if (len < 0)
            {
                direction = -1;
            }
            if (direction == 1)
            {
                Ndir.x = 1;
            }
            else
            {
                Ndir.x = -1;
            }
            OnEnter();
            Ndir.Normalize();
            // The step uses Time.fixedDeltaTime rather than the frame time t.
            transform.Translate(Ndir * moveSpeed * Time.fixedDeltaTime, Space.World);
            originalPos = transform.position;
            // Arrival means being within tmpLen, the attack range in world units that playSkill
            // set. The walk target is then cleared, the unit snaps to its tile, and it returns to
            // status 2. If findEmpty returns a nonzero point, the unit moves there.
            if (UnityEngine.Mathf.Abs(len) <= tmpLen)
            {
                tmpGo = null;
                tmpLen = 0;
                pos = m.getTile(transform.position.x, transform.position.y);
                status = 2;
                originalPos = transform.position;
                Vector3 pos_s = m.findEmpty(gameObject, group);
                if (pos_s != Vector3.zero)
                {
                    move(pos_s);
                }
            }
        }
        else if (status == 2)
        {
            if (buff1)
            {
                return;
            }

            if(buff45)
            {
                return;
            }

            // A unit switches to status 5 when its side's counter has reached the size of its
            // list.
            if (group == 1)//攻方
            {
                if (m.attackCount >= m.attackList.Count)
                {
                    status = 5;
                    return;
                }
            }
            else
            {
                if (m.hitCount >= m.hitList.Count)
                {
                    status = 5;
                    return;
                }
            }

            ArrayList target = null;
            // Skills are tried only after the lastcd deadline. A group-0 unit targets hitList, and
            // any other group targets attackList.
            if (lastcd <= Time.time)
            {
                bool loss = false;
                if (group == 0)
                {
                    target = m.hitList;
                    if (m.hitCount >= m.hitList.Count)
                    {
                        loss = true;
                    }
                }
                else
                {
                    target = m.attackList;
                    if (m.attackCount >= m.attackList.Count)
                    {
                        loss = true;
                    }
                }
                if (loss)
                {
                    status = 5;
                    return;
                }
                bool allDie = true;
                foreach (GameObject u in target)
                {
                    if (u.GetComponent<player>().status == 4)
                    {
                    }
                    else
                    {
                        allDie = false;
                        break;
                    }
                }

                // When every unit in the target list is dead (status 4), the unit just waits and
                // tries nothing.
                if (allDie)
                {
                    return;
                }

                // When dataCache.nowCacheCount is 20 or more, the unit is switched to the looping
                // stand animation if it is in any other.
                if (dataCache.Instance.nowCacheCount >= 20 && skeAni.state.GetCurrent(0).Animation.Name != "stand")
                {
                    skeAni.state.SetAnimation(0, "stand", true);
                }//伤害数字数量

                if (!dataCache.Instance.isPlaybackReport1)
                {
                    bool isFightAuto = fightUI.instance != null && fightUI.instance.autoFlag == true;
                    if (isFightAuto || group == 1) // 自动战斗
                    {
                        // The active skill is tried only in auto mode or for group 1. It also
                        // needs the UI's disabletime to be 0 or less, the unit not stunned
                        // (buff5), and at least 1000 power. Only a 0 result ends the frame here.
                        // Other results fall through to the regular skills.
                        if (fightUI.instance.disabletime <= 0 && !buff5 && power >= 1000f)
                        {
                            int retCode = playSkill(activeSkill, target);
                            if (retCode == 0)
                            {
                                return;
                            }
                        }
                    }

                    foreach (skillsData skill in skills)
                    {
                        // While buff5 is set, only skills whose position is 0 are tried.
                        if (buff5 && skill.skillInfo.position != 0)
                        {
                        }
                        else
                        {
                            int ret = playSkill(skill, target);
                            if (ret == 0 || ret == 2)
                            {
                                break;
                            }
                        }
                    }
                }
            }

        }
        else if (status == 3)
        {
            // Status 3 follows myBezier at moveSpeed curve units per second. During a big cast,
            // resetPos runs on each step.
            if (myBezier.tm <= 1)
            {
                transform.position = myBezier.GetPointAtTime(myBezier.tm);
                if (isBigAttack)
                {
                    resetPos();
                }
                myBezier.tm += t * moveSpeed;
            }
            else
            {
                transform.position = myBezier.p3;
                if (target == transform.position)
                {
                    skeAni.state.AddAnimation(0, "stand", true, 0);
                }
                // After arriving, the unit snaps to its tile, returns to status 2, and moveSpeed
                // is reset to 17.
                pos = m.getTile(transform.position.x, transform.position.y);
                status = 2;
                moveSpeed = 17;
            }
        }
        else if (status == 4)
        {
            // On the first dying frame with buff13, only the first buff of type 13 is used. The
            // first name in its addOnsRes list is spawned as a held effect. The buff is removed
            // from the dictionary and kept in buff13Effect for the revive. The break right after
            // Remove stops the loop from running on the changed dictionary.
            if (buff13)
            {
                foreach (var kvp in buffs)
                {
                    if (kvp.Value.type == 13)
                    {
                        if (kvp.Value.addOnsRes != null)
                        {
                            string[] add = kvp.Value.addOnsRes.Split(',');
                            skillFx fx = dataCache.Instance.loadFightObj("Effects/" + add[0], 1f);
                            fx.setStop(true);
                            Vector3 vector3 = new Vector3(0, 0, 0);
                            Vector3 pos = kvp.Value.pos;
                            if (direction == -1)
                            {
                                pos.x = 0 - pos.x;
                                vector3.y = 180f;
                            }
                            fx.transform.position = transform.position + pos;
                            fx.transform.rotation = Quaternion.Euler(vector3);
                            fx.transform.parent = gameObject.transform;

                            buffDelEffect(kvp.Value);
                            buffs.Remove(kvp.Key);
                            kvp.Value.effect = fx.gameObject;
                            buff13Effect = kvp.Value;
                        }
                        break;
                    }
                }
                buff13 = false;
                return;
            }
            // A null track means the die animation has finished. The unit then either revives from
            // buff13Effect or runs the final cleanup and fade.
            TrackEntry trackEntry = skeAni.state.GetCurrent(0);
            if (trackEntry == null)
            {
                if (buff13Effect != null)
                {
                    buffDelEffect(buff13Effect);
                    // Revived health is var3 + var4 × skillLevel, floored and capped at the total
                    // max life. For example, with var3 100, var4 20 and level 3, y = 160. The
                    // second name in addOnsRes is spawned for 3 seconds.
                    int y = Mathf.FloorToInt(buff13Effect.var3 + buff13Effect.var4 * buff13Effect.skillLevel);
                    life = Mathf.Min(y, maxLife + buff7.u.maxLife + buff8.u.maxLife);
                    lifeUI(y, 3);
                    skeAni.state.SetAnimation(0, "stand", true);
                    status = 2;
                    string[] add = buff13Effect.addOnsRes.Split(',');
                    skillFx fx = dataCache.Instance.loadFightObj("Effects/" + add[1], 1f);
                    fx.delayDel = 3f;
                    Vector3 vector3 = new Vector3(0, 0, 0);
                    Vector3 pos = buff13Effect.pos;
                    if (direction == -1)
                    {
                        pos.x = 0 - pos.x;
                        vector3.y = 180f;
                    }
                    fx.transform.position = transform.position + pos;
                    fx.transform.rotation = Quaternion.Euler(vector3);
                    fx.transform.parent = gameObject.transform;

                    buff13Effect = null;
                }
                else
                {
                    // Without a revive, all buff effects, mount points and the shadow are
                    // released. These calls run on every frame while deleydie counts up.
                    foreach (var kvp in buffs)
                    {
                        buffDelEffect(kvp.Value);
                    }
                    buffs.Clear();
                    clearMountPoint();
                    if (shadow != null)
                    {
                        shadow.Destroy();
                        shadow = null;
                    }
                    deleydie += t;
                    if (deleydie > 1)
                    {
                        // The local m hides the map field here. Reading renderer.material gives
                        // this renderer its own material instance.
                        Material m = renderer.material;
                        if (!m.HasProperty("_Color"))
                        {
                            return;
                        }
                        Color c = m.GetColor("_Color");
                        // Alpha falls by a fixed 0.02 per frame, so the fade speed depends on
                        // frame rate. At 60 fps the unit is fully clear about 0.83 seconds after
                        // the fade starts. The color is forced to white, dropping any tint set by
                        // setColor.
                        c.a -= 0.02f;
                        if (c.a <= 0)
                        {
                            c.a = 0;
                        }
                        m.SetColor("_Color", new Color(1, 1, 1, c.a));
                    }
                    // After 3 seconds of dying time, the object is deactivated and OnDestroy is
                    // called directly.
                    if (deleydie > 3)
                    {
                        gameObject.SetActive(false);
                        OnDestroy();
                    }
                }
            }
            else if (trackEntry.Animation.Name != "die")
            {
                // Any animation other than die is replaced by a single non-looping die, which
                // later leaves the track empty.
                skeAni.state.SetAnimation(0, "die", false);
            }
        }
        else if (status == 5)
        {
            // Status 5 waits until the unit is idle: no animation, stand, or run.
            if (skeAni.state.GetCurrent(0) != null && skeAni.state.GetCurrent(0).Animation.Name != "stand" && skeAni.state.GetCurrent(0).Animation.Name != "run")
            {
                return;
            }
            deleyWin += t;

            if (BattleMain.Instance == null)
                return;

            // When mapCount has reached MAX_FIGHTNUM, win loops. Otherwise stand loops.
            if (BattleMain.Instance.mapCount >= BattleMain.MAX_FIGHTNUM)
            {
                if (skeAni.state.GetCurrent(0) != null)
                {
                    if (skeAni.state.GetCurrent(0).Animation.Name != "win")
                    {
                        skeAni.state.SetAnimation(0, "win", true);
                    }
                }
                else
                {
                    skeAni.state.SetAnimation(0, "win", true);
                }
            }
            else
            {
                if (skeAni.state.GetCurrent(0) != null)
                {
                    if (skeAni.state.GetCurrent(0).Animation.Name != "stand")
                    {
                        skeAni.state.SetAnimation(0, "stand", true);
                    }
                }
                else
                {
                    skeAni.state.SetAnimation(0, "stand", true);
                }
            }
            // After 2 seconds the result is reported once: onWin(false) for group 1 and
            // onWin(true) for other groups.
            if (deleyWin > 2f)//
            {
                if (!isDeleyWin)
                {
                    isDeleyWin = true;
                    if (group == 1)
                    {
                        m.onWin(false);
                    }
                    else
                    {
                        m.onWin(true);
                    }
                }
            }
        }
        else if (status == 6)
        {
        }
        else if (status == 7)//抓取某人
        {
            // Status 7 slides toward a fixed point. When the normalized direction stops matching
            // tmpdir, the unit has overshot, so it snaps to the point. Unity's Vector3 equality
            // uses a small tolerance, so tiny rounding differences do not trigger the snap.
            Vector3 dir = target - transform.position;
            dir.Normalize();
            if (tmpdir != dir || target == transform.position)
            {
                transform.position = target;
                originalPos = transform.position;
                pos = m.getTile(transform.position.x, transform.position.y);
                OnMoveEvent();
                status = 2;
                moveSpeed = 17;
                Vector3 pos_s = m.findEmpty(gameObject, group);
                if (pos_s != Vector3.zero)
                {
                    move(pos_s);
                }
                if (buff3)
                {
                    buff3 = false;
                }
            }
            else
            {
                transform.Translate(dir * moveSpeed * t, Space.World);
            }
        }
        else if (status == 8)
        {
            // Status 8 advances tm by the frame time, so a sweep from 0 to 1 takes about one
            // second whatever moveSpeed is.
            if (myBezier.tm <= 1)
            {
                transform.position = myBezier.GetPointAtTime(myBezier.tm);

                myBezier.tm += t;
            }
            else
            {
                transform.position = myBezier.p3;
                originalPos = transform.position;
                moveSpeed = 17;
                status = 2;
            }
        }
        else if (status == 9)
        {
        }
    }
    /// <summary>
    /// Places the unit and attaches mount-point effects. The shadow is created only once and tracks
    /// the hip bone. Calling birth again appends mount points again unless clearMountPoint ran
    /// first.
    /// </summary>
    public int birth(float x, float y, float z)
    {
        transform.position = new Vector3(x, y, z);
        if (shadow == null)
            shadow = new shadowTrace(gameObject, transform.position, skeAni.skeleton.FindBone("hip"));
		// 挂点控制
        addMountPoint();
        return 0;
    }
    /// <summary>
    /// Starts a move and returns 0, or returns 1 for group-1 NPCs of type 5 or 6, which do not
    /// move. A dead unit gets 0 without moving. Without MoveEvent, this only sets status 1, so
    /// Update walks toward tmpGo. tmpGo must therefore be set first, as playSkill does.
    /// </summary>
    public int move(int d, bool MoveEvent = false, bool isFollow = false)
    {
        if (status == 4)
        {
            return 0;
        }
        if (group == 1 && Npc != null && (Npc.type == 5 || Npc.type == 6))
        {
            return 1;
        }
        // isFollow faces the unit forward for its side: right for group 0 and left otherwise.
        if (isFollow)
        {
            if (group == 0)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }
        }
        if (skeAni.state.GetCurrent(0) != null)
        {
            if (skeAni.state.GetCurrent(0).Animation.Name != "run")
            {
                skeAni.state.SetAnimation(0, "run", true);
            }
        }
        else
        {
            skeAni.state.AddAnimation(0, "run", true, 0);
        }
        if (MoveEvent)
        {
            // Each call with MoveEvent adds onMove to onMoveEvent again. The Vector3 overload
            // receives a point d tiles away in the facing direction. For example, with tileW 1.5,
            // d 2 and direction -1, the point is 3 units to the left.
            onMoveEvent += onMove;
            move(new Vector3(transform.position.x + m.tileW * d * direction, transform.position.y, transform.position.z));
        }
        else
        {
            status = 1;
        }
        return 0;
    }
}
