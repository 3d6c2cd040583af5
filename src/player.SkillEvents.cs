/*
 * Runs one pending skill action of this fighter when a Spine animation event fires.
 * OnAnimationByTime walks skillList and takes the first entry whose start time has been reached,
 * or, during local playback, the entry whose id matches the given event id. It can log that entry
 * for the battle report, then runs the branch for its TypeSkillAction value. Most branches spawn
 * skillFx objects through dataCache.Instance.loadFightObj, place and turn them from the entry's
 * pos, scale and speed and the caster's direction or group, give them targets from
 * item.skill.toList, and start them with setTarget or setBezier. A few branches move the caster or
 * start coroutines instead, and each handled branch removes its entry and breaks, so one call uses
 * up at most one action.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 角色
/// </summary>
public partial class player : unit
{
    /// <summary>
    /// spine动作事件
    /// </summary>
    /// <param name="p"></param>
    /// <param name="skillEventId"></param>
    public void OnAnimationByTime(Spine.TrackEntry p,int skillEventId=0)
    {
        //循环技能动作列表
        foreach (skillsEvent item in skillList)
        {
            //时间类型战斗回放 先跳过
            if (!dataCache.Instance.isPlaybackReport1 && item.startTime > p.LastTime)
            {
                // Outside playback, an entry whose startTime lies beyond the track's LastTime is
                // not due yet and stays in the list for a later event. Example: startTime 0.4 with
                // LastTime 0.3 is skipped, and at LastTime 0.45 it runs.
                continue;
            }
            //本地回放
            if (dataCache.Instance.isPlaybackReport1&&item.id!=skillEventId)
            {
               // During local playback timing is ignored and only the entry whose id equals
               // skillEventId can run, so with the default of 0 only an entry with id 0 runs.
               continue;
            }
            //记录战报动作
            if (dataCache.Instance.isRecordReport)
            {
                // Logging happens before the type dispatch, so each entry that passes the filters
                // is logged. That includes an entry whose type matches no branch; such an entry is
                // not removed and the loop moves on to the next one. This line reads
                // item.skill.skillInfo.id, so item.skill must still be set here.
                dataCache.Instance.skillActionRecord += "{ heroid " + heroId + " group " + group + " skillid " + item.skill.skillInfo.id + " skillactionid " + item.id + "}, ";
                PlaybackManager.instance.AddActionReport(heroId, group, item.id);
            }
            //默认技能显示特效
            if (item.type == (int)TypeSkillAction.AUTOFX)
            {
                //创建特效
                Vector3 newDir = new Vector3(0, 0, 0);
                // pos is an offset from the caster. When facing left (direction -1) its x is
                // negated and the effect is turned 180° about y. Example: pos (1.5, 2, 0) facing
                // left gives an offset of (-1.5, 2, 0).
                Vector3 vDir = item.pos;
                if (direction == -1)
                {
                    vDir.x = -vDir.x;
                    newDir.y = 180;
                }
                // The spawn point passed here is set again after the effect is parented to the
                // caster, so its world position is caster plus offset either way.
                skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + vDir);
                NGUITools.SetLayer(sf.gameObject, gameObject.layer);
                sf.timeScaleZeroRun = timeScaleZeroRun;
                sf.timeScaleZeroRunBreak = timeScaleZeroRunBreak;
                // autoDel 0 means this branch's default lifetime of 2. Any other value becomes
                // delayDel directly. Other branches use 1, 4 or isDel for the same zero case.
                if (item.autoDel == 0 )
                {
                    sf.delayDel = 2;
                }
                else
                {
                    sf.delayDel = item.autoDel;
                }
                // Parenting to the caster's transform makes the effect move with the caster, and
                // sf.parent also holds the caster's GameObject.
                sf.transform.parent = transform;
                sf.parent = gameObject;
                sf.transform.position = transform.position + vDir;
                sf.transform.rotation = Quaternion.Euler(newDir);
                sf.transform.localScale = new Vector3(item.scale, item.scale, item.scale);
                // When a bone name is given, the effect is bound to that bone of this fighter's
                // Spine skeleton. bonePos gets the unmirrored pos and parentDir the caster's
                // facing.
                if (item.bone != null && item.bone != string.Empty)
                {
                    sf.bone = skeAni.skeleton.FindBone(item.bone);
                    sf.bonePos = item.pos;
                    sf.boneSelf = true;
                    sf.parentDir = direction;
                }
                //销毁数据
                item.skill = null;
                // Removing from skillList while foreach is walking it would make the enumerator
                // throw on its next step. So every branch breaks right after Remove, and
                // item.skill is cleared first so the entry no longer holds the skill.
                skillList.Remove(item);
                break;
            }
            //施放技能
            else if (item.type == (int)TypeSkillAction.FORKFX)
            {
                //群体技能终点目标清理
                if (item.skill.skillInfo.rangeType == 1 && item.skill.to != null && !item.skill.toList.Contains(item.skill.to))
                {
                    // For single-range skills the main target is added to toList unless it is
                    // already in the list.
                    item.skill.toList.Add(item.skill.to);
                }
                //烈空产生血池特效
                if (buff16!=null && item.skill.skillInfo.position == 0)
                {
                    // When buff16 is set and the skill has position 0, the target list is rebuilt
                    // from scratch. Group 1 takes m.attackList and other groups take m.hitList,
                    // skipping fighters whose status is DEATH or MOVE. The earlier targets,
                    // including the main target just added, are dropped.
                    item.skill.toList.Clear();
                    if (group == 1)
                    {
                        foreach (GameObject go in m.attackList)
                        {
                            if (go.GetComponent<player>().status == (int)TypeAction.DEATH||go.GetComponent<player>().status == (int)TypeAction.MOVE)
                            {
                                continue;
                            }
                            item.skill.toList.Add(go);
                        }
                    }
                    else
                    {
                        foreach (GameObject go in m.hitList)
                        {
                            if (go.GetComponent<player>().status == (int)TypeAction.DEATH || go.GetComponent<player>().status == (int)TypeAction.MOVE)
                            {
                                continue;
                            }
                            item.skill.toList.Add(go);
                        }
                    }

                }

                if (buff14 != null )
                {
                      // buff14.count grows once per FORKFX action, not once per target. The damage
                      // buff below fires when the count reaches buff14.var1.
                      buff14.count++;
                }

                //遍历目标数据
                foreach (GameObject skillTo in item.skill.toList)
                {
                    // Damage skills spawn one effect per target. Buff-only skills (skillDamage
                    // null, skillBuff set) apply each buff effect straight to the target with no
                    // effect object. A skill with neither does nothing for that target.
                    if (item.skill.skillDamage != null)
                    {
                        //创建技能动作对象
                        skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                        //调整转身动作
                        Vector3 newDir = new Vector3(0, 0, 0);
                        // Facing here follows the side, not the direction: group 1 effects are
                        // turned 180° about y.
                        if (group == 1)
                        {
                            newDir.y = 180;
                        }
                        //设置动作位置
                        sf.transform.position = skillTo.transform.position + item.pos;
                        if (timeScaleZeroRun)
                        {
                            sf.timeScaleZeroRun = true;
                        }
                        Quaternion newDir2 = Quaternion.Euler(newDir);
                        sf.transform.rotation = newDir2;
                        if (item.autoDel == 0)
                        {
                            // For autoDel 0 the default lifetime in this branch is 1.
                            sf.delayDel = 1;
                        }
                        else
                        {
                            sf.delayDel = item.autoDel;
                        }
                        if (item.isHit)
                        {
                            // hitRes is set only when isHit is true and is otherwise left
                            // unchanged. hitResPos is copied component by component in every case.
                            sf.hitRes = item.isHitRes;
                        }
                        sf.hitResPos.Set(item.hitResPos.x, item.hitResPos.y, item.hitResPos.z);
                        // The effect sits at the target's position plus pos and is parented to the
                        // target, so it moves with it. Its own toList holds only this target.
                        sf.transform.parent = skillTo.transform;
                        sf.toList.Add(skillTo);
                        //设置技能目标
                        sf.setTarget(item.skill, sf.transform.position, 0, gameObject);
                        // When the counter has reached var1 (for example var1 3 on the third
                        // FORKFX), the current target gets a DAMAGE-type buff built on a fresh
                        // SkillBuffInfoData. buff14 is then set to null, so only that one target
                        // gets it and the counting stops.
                        if (buff14 != null && buff14.count >= buff14.var1)
                        {
                            SkillBuffEffectInfoData dd = new SkillBuffEffectInfoData();
                            dd.type = (int)SkillBuffTypeEnum.DAMAGE;
                            skillTo.GetComponent<player>().addBuff(new SkillBuffInfoData(), dd);
                            buff14 = null;
                        }
                    }
                    else if (item.skill.skillBuff != null)
                    {
                        //技能buff部分
                        foreach (SkillBuffEffectInfoData ee in item.skill.skillBuffEffect)
                        {
                            // Each buff effect is cloned per target, so setting x to the caster's
                            // current x does not change the skill's shared effect list.
                            SkillBuffEffectInfoData dd = ee.Clone();
                            dd.x = transform.position.x;

                            skillTo.GetComponent<player>().addBuff(item.skill.skillBuff, dd);
                        }
                    }
                }
                //群体技能烈空特效
                if (buff16 != null && item.skill.skillInfo.position == 0)
                {
                    // Links need at least two targets. Each link joins the previous target to the
                    // next in list order: for targets A, B, C the links are A–B and B–C.
                    if (item.skill.toList.Count > 1)
                    {
                        GameObject to = item.skill.toList[0];
                        foreach (GameObject skillTo in item.skill.toList)
                        {
                            if (to == skillTo)
                            {
                                continue;
                            }

                            skillFx sf = dataCache.Instance.loadFightObj("Effects/" + buff16);

                            // The link is stretched along its local x so that its BoxCollider
                            // width spans the gap. Example: distance 6 with collider width 2 gives
                            // an x scale of 3. The prefab must have a BoxCollider.
                            Vector3 colliderSize = sf.GetComponent<BoxCollider>().size;
                            Vector3 bezierStart = skillTo.transform.position - to.transform.position;
                            float length = bezierStart.magnitude;
                            float scale = length / colliderSize.x;
                            sf.transform.localScale = new Vector3(scale, 1, 1);


                            //根据目标角度转向
                            float angle = -Mathf.Atan2(bezierStart.z, bezierStart.x) * Mathf.Rad2Deg;
                            // The yaw is the negated atan2 of the gap's z and x, which turns the
                            // link's x axis toward the next target in the x–z plane. A gap along
                            // +x gives 0° and a gap along +z gives -90°.
                            sf.transform.rotation = Quaternion.Euler(new Vector3(0, angle, 0));

                            sf.delayDel = 0.5f;
                            bezierStart.Normalize();
                            // After normalizing, direction × length / 2 is the offset to the
                            // midpoint, so the link is centred between the two targets and then
                            // shifted by pos.
                            sf.transform.position = to.transform.position + bezierStart * length / 2 + item.pos;
                            // to moves on, so the next link starts where this one ended.
                            to = skillTo;
                        }
                    }
                }

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //打翻
            else if (item.type == (int)TypeSkillAction.FLIP)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    // Single-range skills (rangeType 1) keep only the main target. When to is null
                    // the list ends up empty.
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                Vector3 rotation = new Vector3(0, -90, 0);
                if (item.skill.skillDamage != null)
                {
                    // The offset is pos scaled by scale and mirrored in x for direction -1.
                    // Example: pos (2, 1, 0), scale 1.5, facing left gives (-3, 1.5, 0).
                    Vector3 newPos = item.pos * item.scale;
                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                    }
                    //创建翻转碰撞对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    // The collide effect and hitResPos are set up only when isCollide is true.
                    if (item.isCollide)
                    {
                        sf.hitResPos.Set(item.hitResPos.x, item.hitResPos.y, item.hitResPos.z);
                        sf.setEffect(item.collideRes, item.skill.toPos);
                    }
                    Vector3 newTarget = transform.position;

                    sf.transform.position = transform.position + newPos;                  
                    sf.moveSpeed = item.speed;
                    // For autoDel 0 the effect is marked isDel instead of getting a timed
                    // delayDel. The branches below that follow this pattern do the same.
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    // The destination is toPos, raised by the offset's y and pulled one unit back
                    // toward the caster's side: direction 1 gives x - 1, otherwise x + 1. Example:
                    // toPos (10, 0, 0), offset y 1.5, facing right gives (9, 1.5, 0).
                    newTarget = item.skill.toPos;
                    newTarget.y = newTarget.y + newPos.y;
                    if (direction == 1)
                    {
                        newTarget.x = newTarget.x - 1;
                    }
                    else
                    {
                        newTarget.x = newTarget.x + 1;
                    }
                    Vector3 dester = item.skill.toPos - transform.position;
                    dester.Normalize();
                    // The effect first looks from the caster toward toPos. It is then yawed -90°
                    // about its own y axis, which turns its local x axis onto that line.
                    sf.transform.rotation = Quaternion.LookRotation(dester);
                    sf.transform.Rotate(rotation);
                    sf.toList.AddRange(item.skill.toList);
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                }
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //跳跃
            else if (item.type == (int)TypeSkillAction.JUMP)
            {
                // The landing point is two units short of toPos on the caster's side: group 1
                // lands at x + 2 and other groups at x - 2.
                Vector3 jump = item.skill.toPos;
                Vector3 gosPos = new Vector3(0, 90, 0);
                if (group == 1)
                {
                    gosPos = -gosPos;
                    jump.x = jump.x + 2;
                }
                else
                {
                    jump.x = jump.x - 2;
                }
                // moveSpeed is set before objJump so the jump uses the entry's speed.
                moveSpeed = item.speed;
                objJump(jump, item.Bezier.x, item.Bezier.y);
                // target is reset to the caster's current position. delayJump then gets
                // originalPos, the Bezier values and the time left on the track, EndTime -
                // LastTime (for example 1.2 - 0.5 = 0.7).
                target = transform.position;
                //开启协程
                StartCoroutine(delayJump(originalPos, item.Bezier.x, item.Bezier.y, (p.EndTime - p.LastTime)));
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //施放技能
            else if (item.type == (int)TypeSkillAction.FORK_NUMFX)
            {
                //设置循环角度
                float left = 360 / item.duplicate;

                // left is the angle step between shots, so duplicate 4 gives 90 and shot i uses i
                // × 90°. Single-range skills keep only the main target.
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                       item.skill.toList.Add(item.skill.to);
                    }
                }
                // Every shot starts at the caster plus pos scaled by scale, with x mirrored when
                // facing left.
                for (int i = 0; i < item.duplicate; i++)
                {
                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                    //设置特效碰撞
                    if (i == 0 && item.duplicateisCollide)
                    {
                        // Only the first shot gets the duplicate collide effect, aimed at toPos.
                        sf.setEffect(item.duplicatCollideRes, item.skill.toPos);
                    }
                    //设置受击僵直
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    Vector3 newPos = item.pos * item.scale;
                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                    }
                    //设置动作位置
                    sf.transform.position = transform.position + newPos;
                    float bezierTime = item.speed;
                    //设置贝塞尔时间间隔
                    if (i > 1)
                    {
                        // Shots 0 and 1 use speed as it is. From the third shot on, the Bezier
                        // time is jittered within ±0.3 of speed, so speed 1 gives 0.7 to 1.3.
                        // Seeding Unity's global generator with i makes each index draw the same
                        // value on every cast, and it leaves the generator reseeded for any other
                        // code that uses it.
                        UnityEngine.Random.seed = i;
                        bezierTime = UnityEngine.Random.Range(item.speed - 0.3f, item.speed + 0.3f);
                    }
                    // Here autoDel > 0 means a timed lifetime; zero or less falls back to isDel.
                    if (item.autoDel > 0)
                    {
                        sf.delayDel = item.autoDel;
                    }
                    else
                    {
                        sf.isDel = true;
                    }
                    sf.moveSpeed = bezierTime;

                    //设置技能目标
                    if (i == 0)
                    {
                        sf.moveSpeed = bezierTime;

                        sf.toList.AddRange(item.skill.toList);
                        // The first shot follows a Bezier from its spawn point to toPos +
                        // hitResPos and carries every target. item.Bezier gives the curve values.
                        sf.setBezier(item.skill, sf.transform.position, item.skill.toPos+ item.hitResPos, item.Bezier, gameObject);
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, item.skill.toPos+ item.hitResPos);
                        }
                    }
                    else
                    {
                        // The other shots aim at points built by two getP calls. The first uses
                        // toPos x and y with radius collideResDelayHurt, the second uses toPos x
                        // and z with radius 3. Both use the angle left × i in radians, and the
                        // second result's y becomes the point's z. These shots start at their
                        // spawn point shifted by hitResPos and also carry every target.
                        Vector3 newPos2 = getP(item.skill.toPos.x, item.skill.toPos.y, left * i * Mathf.PI / 180, item.collideResDelayHurt);

                        Vector3 newPos3 = getP(item.skill.toPos.x, item.skill.toPos.z, left * i * Mathf.PI / 180, 3);

                        newPos2.z = newPos3.y;
                        sf.toList.AddRange(item.skill.toList);
                        sf.setBezier(item.skill, sf.transform.position + item.hitResPos, newPos2, item.Bezier, gameObject);
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, newPos2);
                        }
                    }
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //线形技能
            else if (item.type == (int)TypeSkillAction.LINEAR)
            {
                // LINEAR spawns nothing; the entry is only used up.
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //散射
            else if (item.type == (int)TypeSkillAction.FORK_ARC_NUMFX)
            {
                // resetSpeed grows by 0.05 per shot and is passed to setTarget for shots after the
                // first, so shot i gets 0.05 × i (0.05, 0.10, …). The first shot always passes 0.
                // left is the angle step as in FORK_NUMFX.
                float resetSpeed = 0;

                float left = 360 / item.duplicate;
                for (int i = 0; i < item.duplicate; i++)
                {
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);       
                    if (timeScaleZeroRun)
                    {
                        sf.timeScaleZeroRun = true;
                    }
                    //设置特效碰撞
                    if (i == 0 && item.duplicateisCollide)
                    {
                        sf.setEffect(item.duplicatCollideRes, item.skill.toPos);
                    }
                    //设置受击僵直
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }

                    // Every shot starts 15 units above toPos and 15 units to the side: +x for
                    // group 1 and -x otherwise. It is tilted about z to 225° or 315° to match.
                    // Example: toPos (4, 0, 2) in group 2 gives a start of (-11, 15, 2) at 315°.
                    Vector3 newPos = item.skill.toPos;
                    newPos.y = newPos.y + 15;                    

                    float changeAngle = 315;
                    if (group == 1)
                    {
                        newPos.x = newPos.x + 15;
                        changeAngle = 225;
                    }
                    else
                    {
                        newPos.x = newPos.x - 15;
                    }
                    sf.transform.rotation = Quaternion.Euler(new Vector3(0, 0, changeAngle));

                    //设置动作位置
                    sf.transform.position = newPos;

                    float speed = item.speed;

                    sf.moveSpeed = speed;

                    // All shots use isDel here, because autoDel is not read in this branch.
                    sf.isDel = true;

                    // Only the first shot carries the target list, and its collide effect aims at
                    // toPos. The rest aim at points built by getP with radii 2 and 3, combined as
                    // in FORK_NUMFX, and carry no targets.
                    if (i == 0)
                    {
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, item.skill.toPos);
                        }
                        sf.toList.AddRange(item.skill.toList);
                        sf.setTarget(item.skill, item.skill.toPos, 0, gameObject);
                        
                    }
                    else
                    {
                        Vector3 newPos2 = getP(item.skill.toPos.x, item.skill.toPos.y, left * i * Mathf.PI / 180, 2);
                        Vector3 newPos3 = getP(item.skill.toPos.x, item.skill.toPos.z, left * i * Mathf.PI / 180, 3);
                        newPos2.z = newPos3.y;
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, newPos2);
                        }
                        sf.setTarget(item.skill, newPos2, resetSpeed, gameObject);
                    }

                    resetSpeed = resetSpeed + 0.05f;
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //拖尾贯穿技能
            else if (item.type == (int)TypeSkillAction.HANGOVER_LEAKAGE)
            {
                // The target is the caster's position raised by pos.y and moved along x by the
                // skill's range, |end - begin| × m.tileW: forward for direction 1 and backward for
                // -1. Example: begin 1, end 4, tileW 2, facing left gives caster x - 6.
                if (item.skill.skillDamage != null)
                {
                    Vector3 newTarget = transform.position;
                    Vector3 newPos = item.pos * item.scale;
                    Vector3 newRotation = new Vector3(0, 0, 0);
                    newTarget.y = newTarget.y + item.pos.y;
                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                        newRotation.y = 180;
                        newTarget.x = newTarget.x - Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }
                    else
                    {
                        newTarget.x = newTarget.x + Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }
                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    //设置动作位置
                    sf.transform.position = transform.position + newPos;
                    sf.transform.rotation = Quaternion.Euler(newRotation);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    sf.isGuanChuan = true;
                    sf.toList.AddRange(item.skill.toList);
                    //拖尾长度
                    float hangoverLen = item.collideResDelayHurt;
                    if (direction == -1)
                    {
                        hangoverLen = -hangoverLen;
                    }
                    if (item.isHangover)
                    {
                        sf.isHangover = true;
                        sf.hangoverRes = item.hangoverRes;
                        sf.hangoverLen = hangoverLen;
                        sf.hangoverStart = transform.position + new Vector3(hangoverLen, 0, 0);
                    }
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                }

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //贯穿技能
            else if (item.type == (int)TypeSkillAction.LEAKAGE)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    // Single-range skills keep only the main target. If the list is then empty,
                    // the entry is used up with no effect, which also keeps the toList[0] reads
                    // below from failing.
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                if (item.skill.toList.Count==0)
                {
                    item.skill = null;
                    skillList.Remove(item);
                    break;
                }
                if (item.skill.skillDamage != null)
                {
                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                    //调整转身动作
                     Vector3 newDir = new Vector3(0, 0, 0);
                    if (group == 1)
                    {
                        newDir.y = 180;
                    }                 
                    //施放动作受击
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    sf.hitResPos = item.hitResPos;
                    // With isDeley the effect starts at the first target's current position plus
                    // pos; otherwise it starts at the stored toPos plus pos. The collide effect
                    // aims at the matching point. Group 1 is turned 180° about y.
                    if (item.isDeley)
                    {
                        GameObject goo = item.skill.toList[0];
                        //设置动作位置
                        sf.transform.position = goo.transform.position + item.pos;
                        //施放动作碰撞
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, goo.transform.position);
                        }

                    }
                    else
                    {
                        sf.transform.position = item.skill.toPos + item.pos;

                        //施放动作碰撞
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, item.skill.toPos);
                        }

                    }

                    Quaternion newDir2 = Quaternion.Euler(newDir);
                    sf.transform.rotation = newDir2;
                    // autoDel 0 gives a delayDel of 1 and no parenting. With autoDel set and
                    // isDeley true, the effect is marked isCollideResDelay and parented to the
                    // first target with a local scale of one, replacing the scale it was loaded
                    // with.
                    if (item.autoDel == 0)
                    {
                        sf.delayDel = 1;
                    }
                    else
                    {
                        if (item.isDeley)
                        {
                            sf.isCollideResDelay = true;                           
                            GameObject to = item.skill.toList[0];
                            sf.transform.parent = to.transform;
                            sf.transform.localScale = Vector3.one;
                        }
                        sf.delayDel = item.autoDel;
                    }
                    
                    sf.toList.AddRange(item.skill.toList);
                    //设置技能目标
                    sf.setTarget(item.skill, sf.transform.position, 0, gameObject);
                };

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //闪现
            else if (item.type == (int)TypeSkillAction.FIXED_MOVE)
            {
                // Without terrain the blink is skipped and the entry is used up.
                if (terrain == null)
                {
                    item.skill = null;
                    skillList.Remove(item);
                    break;
                }
                // The move is skillAction.offset tiles against the facing. Facing left adds offset
                // × tileW to x and facing right subtracts it. Example: offset 2, tileW 1.5, facing
                // right moves x by -3.
                float offset = 0;
                if (direction == -1)
                {
                    offset = item.skill.skillAction.offset * m.tileW;
                }
                else
                {
                    offset = -item.skill.skillAction.offset * m.tileW;
                }

                // toPos is changed on the skill itself, and the tile coordinates in pos are worked
                // out from the new point. The caster is then placed there and originalPos is
                // updated to match.
                item.skill.toPos.x += offset;
                pos = m.getTile(item.skill.toPos.x, item.skill.toPos.y);
                
                transform.position = item.skill.toPos;
                originalPos = transform.position;
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //散射2
            else if (item.type == (int)TypeSkillAction.FORK_ARC_NUMFX_ZS)
            {
                float resetSpeed = 0;

                float left = 360 / item.duplicate;
                for (int i = 0; i < item.duplicate; i++)
                {
                    // res may hold several comma-separated names. When it does, each shot picks
                    // one at random with the global generator seeded by i, so shot i gets the same
                    // name on every cast.
                    string tempRes = item.res;
                    int hasIndex = item.res.IndexOf(",");
                    if (hasIndex!=-1)
                    {
                        string[] temps= item.res.Split(new char[]{ ','});
                        UnityEngine.Random.seed = i;
                        int random = UnityEngine.Random.Range(0, temps.Length);
                        tempRes = temps[random];
                    }

                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + tempRes, item.scale);
                    //设置特效碰撞
                    if (i == 0 && item.duplicateisCollide)
                    {
                        sf.setEffect(item.duplicatCollideRes, item.skill.toPos);
                    }
                    //设置受击僵直
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }


                    // Every shot points straight down (270° about z), uses the entry's speed and
                    // isDel, and starts 20 units above its aim point.
                    float changeAngle = 270;
                    sf.transform.rotation = Quaternion.Euler(new Vector3(0, 0, changeAngle));

                    float speed = item.speed;

                    sf.moveSpeed = speed;

                    sf.isDel = true;

                    if (i == 0)
                    {
                        sf.transform.position = item.skill.toPos + new Vector3(0,20,0);
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, item.skill.toPos);
                        }
                        sf.toList.AddRange(item.skill.toList);
                        sf.setTarget(item.skill, item.skill.toPos, 0, gameObject);

                    }
                    else
                    {
                        // The angle argument is left × i as it stands, and both getP calls use
                        // radius 3. The second result's y becomes the aim point's z.
                        Vector3 newPos2 = getP(item.skill.toPos.x, item.skill.toPos.y, left * i, 3);
                        Vector3 newPos3 = getP(item.skill.toPos.x, item.skill.toPos.z, left * i, 3);
                        newPos2.z = newPos3.y;

                        //设置动作位置
                        sf.transform.position = newPos2+new Vector3(0,20,0);
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, newPos2);
                        }
                        // Later shots carry no targets and pass the rising resetSpeed of 0.05 × i.
                        sf.setTarget(item.skill, newPos2, resetSpeed, gameObject);
                    }

                    resetSpeed = resetSpeed + 0.05f;
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //扇形多发技能
            else if (item.type == (int)TypeSkillAction.FAN_LEAKAGE)
            {
                //每发的角度和纵深偏移
                float[] fanAngles = new float[] { 7, 0, -7, 14, -14 };
                // Shot i takes fanAngles[i] and fanDepths[i]. Five shots fan out at 7°, 0°, -7°,
                // 14° and -14°, spread in z by ±4 and ±8, with the centre shot at 0.1. Shots past
                // the fifth keep angle 0 and the spawn depth.
                float[] fanDepths = new float[] { 4, 0.1f, -4, 8, -8 };
                for (int i = 0; i < item.duplicate; i++)
                {
                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    sf.transform.position = transform.position + item.pos;
                    Vector3 newRotation = new Vector3(0, 0, 0);
                    float angle = 0;
                    float depth = sf.transform.position.z;
                    if (i < fanAngles.Length)
                    {
                        // When facing left, the table angle is mirrored to 180 - a for the aim
                        // direction, so 7 becomes 173.
                        angle = direction == 1 ? fanAngles[i] : 180 - fanAngles[i];
                        depth = depth + fanDepths[i];
                    }
                    if (direction == -1)
                    {
                        dir.x = -dir.x;
                        newRotation.y = 180;
                    }
                    // The aim point lies at the skill's range (|end - begin| × m.tileW) from the
                    // spawn point along that angle, converted to radians for getP. Its z is then
                    // replaced by the shot's depth.
                    Vector3 newTarget = getP(sf.transform.position.x, sf.transform.position.y, angle * Mathf.PI / 180, Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW);
                    newTarget.z = depth;
                    //水平方向的一发贯穿目标
                    if (angle == 0 || angle == 180)
                    {
                        // Only a shot whose angle is exactly 0 or 180 pierces and carries the
                        // target list. From the table that is the centre shot in either facing;
                        // the others fly without targets.
                        sf.isGuanChuan = true;
                        sf.toList.AddRange(item.skill.toList);
                    }
                    if (direction == -1)
                    {
                        // For the visual, a left-facing angle is mirrored back (173 returns to 7),
                        // because the 180° yaw already flips the effect and the z rotation is
                        // applied in that flipped frame.
                        angle = 180 - angle;
                    }
                    sf.transform.rotation = Quaternion.Euler(newRotation);
                    sf.transform.Rotate(new Vector3(0, 0, angle));
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //填充射线技能
            else if (item.type == (int)TypeSkillAction.FILL)
            {
                // FILL needs a main target; without to the entry is dropped.
                if (item.skill.to == null)
                {
                    item.skill = null;
                    skillList.Remove(item);
                    break;
                }
                Vector3 rotation = new Vector3(0, -90, 0);
                Vector3 newPos = item.pos;
                if (direction == -1)
                {
                    newPos.x = -newPos.x;
                }
                skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                if (item.isHit)
                {
                    sf.hitRes = item.isHitRes;
                }
                sf.hitResPos = item.hitResPos;
                if (item.isCollide)
                {
                    sf.setEffect(item.collideRes, item.skill.to.transform.position);
                }
                sf.transform.position = transform.position + newPos;
                sf.moveSpeed = item.speed;
                if (item.autoDel == 0)
                {
                    sf.isDel = true;
                }
                else
                {
                    sf.delayDel = item.autoDel;
                }
                // The ray aims at the target's current position raised by hitResPos.y. Like FLIP,
                // it looks along that line and yaws -90° so local x points at the target. The
                // skill's flipCount is reset to 0 before the effect starts.
                Vector3 newTarget = item.skill.to.transform.position;
                newTarget.y = newTarget.y + item.hitResPos.y;
                Vector3 dester = newTarget - (transform.position + newPos);
                dester.Normalize();
                sf.transform.rotation = Quaternion.LookRotation(dester);
                sf.transform.Rotate(rotation);
                sf.isFill = true;
                item.skill.flipCount = 0;
                sf.toList.AddRange(item.skill.toList);
                //设置技能目标
                sf.setTarget(item.skill, newTarget, 0, gameObject);
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //依次延迟受击
            else if (item.type == (int)TypeSkillAction.DELAY_HIT)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                // Each target gets its own deleyHit coroutine, delayed by its index ×
                // collideResDelayHurt. With 0.2 and three targets the delays are 0, 0.2 and 0.4.
                // index counts every target even when skillDamage is null, though then no
                // coroutine starts.
                int index = 0;
                foreach (GameObject skillTo in item.skill.toList)
                {
                    if (item.skill.skillDamage != null)
                    {
                        StartCoroutine(deleyHit(index * item.collideResDelayHurt, item, skillTo));
                    }
                    index++;
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //三向分裂技能
            else if (item.type == (int)TypeSkillAction.TRIPLE_LEAKAGE)
            {
                // One projectile is spawned per comma-separated name in res. Shots 0 to 2 take
                // angles 5°, 0° and -10° with depth offsets 8, 0.1 and -8. Any further names keep
                // angle 0 and the caster's depth.
                string[] resList = item.res.Split(new char[] { ',' });
                //每发的角度和纵深偏移
                float[] splitAngles = new float[] { 5, 0, -10 };
                float[] splitDepths = new float[] { 8, 0.1f, -8 };
                int index = 0;
                foreach (string resName in resList)
                {
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + resName, item.scale);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    Vector3 newRotation = new Vector3(0, 0, 0);
                    float angle = 0;
                    float depth = transform.position.z;
                    if (index < splitAngles.Length)
                    {
                        angle = direction == 1 ? splitAngles[index] : 180 - splitAngles[index];
                        depth = depth + splitDepths[index];
                    }
                    // The aim point is range tiles from the caster, raised by pos.y, along the
                    // shot's angle, which is mirrored when facing left.
                    Vector3 newTarget = getP(transform.position.x, transform.position.y + item.pos.y, angle * Mathf.PI / 180, Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW);
                    newTarget.z = depth;
                    Vector3 newPos = item.pos;
                    // Spawn offsets are nudged per shot: the first by +2 x and +1 y, the second by
                    // +1 x and the third by -1 y. This happens before mirroring, so when facing
                    // left the x nudges point the other way.
                    if (index == 0)
                    {
                        newPos.y = newPos.y + 1;
                        newPos.x = newPos.x + 2;
                    }
                    if (index == 1)
                    {
                        newPos.x = newPos.x + 1;
                    }
                    if (index == 2)
                    {
                        newPos.y = newPos.y - 1;
                    }
                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                        newRotation.y = 180;
                        // Facing left, the angle is flipped back here after being used for the aim
                        // point, so the horizontal check below sees 0 for the centre shot in
                        // either facing.
                        angle = 180 - angle;
                    }
                    //设置动作位置
                    sf.transform.position = transform.position + newPos;
                    //水平方向的一发贯穿目标
                    if (angle == 0 || angle == 180)
                    {
                        sf.isGuanChuan = true;
                        sf.toList.AddRange(item.skill.toList);
                    }
                    sf.transform.rotation = Quaternion.Euler(newRotation);
                    sf.transform.Rotate(new Vector3(0, 0, angle));
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                    index++;
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //正贯穿技能
            else if (item.type == (int)TypeSkillAction.ZS_LEAKAGE)
            {
                if (item.skill.skillDamage != null)
                {

                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    // The aim point is the first target's position, raised by pos.y - 1 and pushed
                    // range tiles further along the facing, so the shot passes through the target
                    // and beyond. hitCount is set to the number of targets.
                    GameObject to = item.skill.toList[0];
                    Vector3 newTarget = to.transform.position;

                    Vector3 newPos=  item.pos * item.scale;  

                    Vector3 newRotation=new Vector3(0,0,0);

                    newTarget.y = newTarget.y + (item.pos.y - 1);

                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                        newRotation.y = 180;
                        newTarget.x = newTarget.x - Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }
                    else
                    {
                        newTarget.x = newTarget.x + Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }

                    
                    //设置动作位置
                    sf.transform.position = transform.position + newPos;
                    sf.transform.rotation = Quaternion.Euler(newRotation);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    sf.isGuanChuan = true;
                    sf.hitCount = item.skill.toList.Count;
                    sf.toList.AddRange(item.skill.toList);
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                };

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //贝塞尔弹道技能
            else if (item.type == (int)TypeSkillAction.FORK_BEZIER)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                // The offset is mirrored by group here (group 1 negates x), not by direction as in
                // most other branches.
                Vector3 newPos = item.pos * item.scale;
                if (group == 1)
                {
                    newPos.x = -newPos.x;
                }
                skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                if (item.isHit)
                {
                    sf.hitRes = item.isHitRes;
                }
                if (item.isCollide)
                {
                    sf.setEffect(item.collideRes, item.skill.toPos);
                    // With isCollide, a positive collideResDelayHurt is also passed to the effect.
                    // Only then can the duplicate collide effect be added as a second setEffect
                    // call.
                    if (item.collideResDelayHurt > 0)
                    {
                        sf.collideResDelayHurt = item.collideResDelayHurt;
                        if (item.duplicateisCollide)
                        {
                            sf.setEffect(item.duplicatCollideRes, item.skill.toPos);
                        }
                    }
                }
                sf.transform.position = transform.position + newPos;
                sf.moveSpeed = item.speed;
                // autoDel > 0 gives a timed lifetime, otherwise isDel. The Bezier ends at toPos +
                // hitResPos and the shot carries every target.
                if (item.autoDel > 0)
                {
                    sf.delayDel = item.autoDel;
                }
                else
                {
                    sf.isDel = true;
                }
                sf.toList.AddRange(item.skill.toList);
                //设置技能目标
                sf.setBezier(item.skill, sf.transform.position, item.skill.toPos + item.hitResPos, item.Bezier, gameObject);
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //横贯技能
            else if (item.type == (int)TypeSkillAction.HG_LEAKAGE)
            {
                if (item.skill.skillDamage != null)
                {
                    Vector3 newTarget = transform.position;

                    Vector3 newPos = item.pos * item.scale;

                    Vector3 newRotation = new Vector3(0, 0, 0);

                    // The height is caster y + pos.y - 1. The x end point comes from m.screenPos:
                    // its y component when facing right and its x component when facing left.
                    newTarget.y = newTarget.y + (item.pos.y - 1);

                    newTarget.x = m.screenPos.y;
                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                        newRotation.y = 180;
                        newTarget.x = m.screenPos.x;
                    }

                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                                       
                    //设置动作位置
                    sf.transform.position = transform.position + newPos;
                    sf.transform.rotation = Quaternion.Euler(newRotation);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    // isBack is set with backPos at the spawn point, together with isGuanChuan and
                    // the full target list.
                    sf.isBack = true;
                    sf.backPos = sf.transform.position;
                    sf.isGuanChuan = true;
                    sf.toList.AddRange(item.skill.toList);
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                };

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //竖贯技能
            else if (item.type == (int)TypeSkillAction.SG_LEAKAGE)
            {
                if (item.skill.skillDamage != null)
                {
                    Vector3 newTarget = transform.position;

                    Vector3 newPos = item.pos;

                    Vector3 newRotation = new Vector3(0, 0, 0);

                    newTarget.y = newTarget.y + item.pos.y;
                    // The range is added first and then, for direction -1, the target is placed
                    // range units to the left of the caster instead.
                    newTarget.x = newTarget.x + Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    if (direction == -1)
                    {
                        newPos.x = -newPos.x;
                        newRotation.y = 180;
                        newTarget.x = transform.position.x - Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }

                    //创建技能动作对象
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }

                    //施放动作碰撞
                    if (item.isCollide)
                    {
                        // The collide point is newTarget with pos.y taken off again, which is the
                        // caster's own height at the far end. hitResPos is copied only when
                        // isCollide is true.
                        sf.hitResPos = item.hitResPos;
                        sf.setEffect(item.collideRes, newTarget - new Vector3(0, item.pos.y, 0));
                    }

                    //设置动作位置
                    sf.transform.position = transform.position + newPos;
                    sf.transform.rotation = Quaternion.Euler(newRotation);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    sf.isGuanChuan = true;
                    sf.toList.AddRange(item.skill.toList);
                    //设置技能目标
                    sf.setTarget(item.skill, newTarget, 0, gameObject);
                };

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //正贯穿引导技能
            else if (item.type == (int)TypeSkillAction.YD_LEAKAGE)
            {
                if (item.skill.skillDamage != null)
                {
                    //res资源内部拥有事先定义关系的资源| 如 "sf_tl_leigu,sf_tl_leigu1,sf_tl_leigu11,sf_tl_leigu12"
                    string[] res = item.res.Split(new char[] { ','});
                    //与施放者保持朝向
                    Vector3 newDir = new Vector3(0, 0, 0);
                    // res must split into at least five names. Index 0 is the main effect and 1, 2
                    // and 3 become guangStart, guang and guangEnd. Index 4 is a bone name looked
                    // up on this skeleton, and fewer entries throw when indexed.
                    if (direction == -1)
                    {
                        newDir.y = 180;
                    }
                    Vector3 newPos = transform.position;
                    Vector3 pos = item.pos * item.scale;
                    // The end point is caster y + pos.y - 1, range tiles ahead along the facing.
                    // The local pos here hides the player's pos member and holds the mirrored,
                    // scaled spawn offset.
                    newPos.y = newPos.y + item.pos.y - 1;
                    if (direction == -1)
                    {
                        pos.x = -pos.x;
                        newPos.x = newPos.x - Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }
                    else
                    {
                        newPos.x = newPos.x + Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                    }
                   
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + res[0], item.scale, transform.position + pos);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    //设置动作位置
                    sf.transform.position = transform.position + pos;
                    sf.transform.rotation = Quaternion.Euler(newDir);
                    sf.moveSpeed = item.speed;
                    if (item.autoDel == 0)
                    {
                        sf.isDel = true;
                    }
                    else
                    {
                        sf.delayDel = item.autoDel;
                    }
                    sf.parentDir = direction;
                    sf.isGuanChuan = true;
                    sf.toList.AddRange(item.skill.toList);
                    sf.isGuang = true;
                    sf.bone = skeAni.skeleton.FindBone(res[4]);
                    sf.guangStart = dataCache.Instance.loadFightObj("Effects/" + res[1], item.scale);
                    // Each of the three extra pieces is created with setStop(true) and handed to
                    // the main effect. parentDir carries the caster's facing.
                    sf.guangStart.setStop(true);
                    sf.guang = dataCache.Instance.loadFightObj("Effects/" + res[2], item.scale);
                    sf.guang.setStop(true);
                    sf.guangEnd = dataCache.Instance.loadFightObj("Effects/" + res[3], item.scale);
                    sf.guangEnd.setStop(true);
                    //设置技能目标
                    sf.setTarget(item.skill, newPos, 0, gameObject);
                };

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //施放引导持续技能
            else if (item.type == (int)TypeSkillAction.YD_ZS_LEAKAGE)
            {
                //res资源内部拥有事先定义关系的资源| 如 "sf_tl_leigu,sf_tl_leigu1,sf_tl_leigu11,sf_tl_leigu12"
                string[] res = item.res.Split(new char[] { ',' });
                //与施放者保持朝向
                Vector3 pos = item.pos;
                // Unlike YD_LEAKAGE, this effect starts at toPos raised by pos.y and is parented
                // to the caster. It is yawed 180° when facing left or when group is 1, so group 1
                // is turned even when facing right. The default lifetime is 4.
                Vector3 newPos = item.skill.toPos;
                Vector3 versg = new Vector3(0, 0, 0);
                newPos.y = newPos.y + item.pos.y;
                if (direction == -1)
                {
                    pos.x = -pos.x;
                    versg.y = 180;
                }
                skillFx sf = dataCache.Instance.loadFightObj("Effects/" + res[0], item.scale);
                if (group == 1)
                {
                    versg.y = 180;
                }

                sf.transform.position = newPos;
                Quaternion newDir2 = Quaternion.Euler(versg);
                sf.transform.rotation = newDir2;
                if (item.autoDel == 0)
                {
                    sf.delayDel = 4;
                }
                else
                {
                    sf.delayDel = item.autoDel;
                }
                sf.isGuang = true;
                // guangFollowTo takes the skill's main target, and hitResPos gets the raw,
                // unmirrored pos.
                sf.guangFollowTo = item.skill.to;
                sf.bone = skeAni.skeleton.FindBone(res[4]);
                sf.hitResPos = item.pos;
                sf.parentDir = direction;
                sf.guangStart = dataCache.Instance.loadFightObj("Effects/" + res[1], item.scale);
                sf.guangStart.setStop(true);
                sf.guang = dataCache.Instance.loadFightObj("Effects/" + res[2], item.scale);
                sf.guang.setStop(true);
                sf.guangEnd = dataCache.Instance.loadFightObj("Effects/" + res[3], item.scale);
                sf.guangEnd.setStop(true);
                sf.transform.parent = transform;

                sf.setTarget(item.skill, newPos, 0, gameObject);

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //附身技能
            else if (item.type == (int)TypeSkillAction.FOLLOW)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                // center is the same -90° yaw that FLIP and FILL use to turn local x toward the
                // target after LookRotation.
                Vector3 center = new Vector3(0, -90, 0);
                //遍历目标数据
                foreach (GameObject skillTo in item.skill.toList)
                {
                    if (item.skill.skillDamage != null)
                    {
                        Vector3 newPos = item.pos;
                        if (direction == -1)
                        {
                            newPos.x = -newPos.x;
                        }
                        //创建技能动作对象
                        skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                        if (item.isHit)
                        {
                            sf.hitRes = item.isHitRes;
                        }
                        if (item.isCollide)
                        {
                            sf.setEffect(item.collideRes, item.skill.toPos);
                        }
                        sf.transform.position = transform.position + newPos;
                        sf.moveSpeed = item.speed;
                        if (item.autoDel == 0)
                        {
                            sf.isDel = true;
                        }
                        else
                        {
                            sf.delayDel = item.autoDel;
                        }
                        // Each shot aims at its target raised by pos.y - 1 and one unit back
                        // toward the caster's side, so target (8, 0, 0) with pos.y 2 facing right
                        // gives (7, 1, 0). It carries only that one target.
                        Vector3 sp = skillTo.transform.position;
                        sp.y = sp.y + (newPos.y - 1);
                        if (direction == 1)
                        {
                            sp.x = sp.x - 1;
                        }
                        else
                        {
                            sp.x = sp.x + 1;
                        }
                        Vector3 dester = sp - sf.transform.position;
                        dester.Normalize();
                        sf.transform.rotation = Quaternion.LookRotation(dester);
                        sf.transform.Rotate(center);
                        sf.toList.Add(skillTo);
                        //设置技能目标
                        sf.setTarget(item.skill, sp, 0, gameObject);
                    }
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //瞬移技能
            else if (item.type == (int)TypeSkillAction.MOVE)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                //创建技能动作对象
                skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                //调整转身动作
                Vector3 newDir = new Vector3(0, 0, 0);
                // offset is the skill's range in world units and is negative when facing left. The
                // effect appears on the first target when there is one, otherwise that far along x
                // from the caster. Example: 3 tiles of width 2 facing left gives caster x - 6.
                float offset = Mathf.Abs(item.skill.skillAction.end - item.skill.skillAction.begin) * m.tileW;
                if (direction == -1)
                {
                    newDir.y = 180;
                    offset = -offset;
                }
                //设置动作位置
                if (item.skill.toList.Count > 0)
                {
                    sf.transform.position = item.skill.toList[0].transform.position;
                }
                else
                {
                    sf.transform.position = new Vector3(transform.position.x + offset, transform.position.y, transform.position.z);
                }
                Quaternion newDir2 = Quaternion.Euler(newDir);
                sf.transform.rotation = newDir2;
                // The default lifetime here is 4, and setTarget receives the effect's own position
                // as its target.
                if (item.autoDel == 0)
                {
                    sf.delayDel = 4;
                }
                else
                {
                    sf.delayDel = item.autoDel;
                }
                //设置技能目标
                sf.setTarget(item.skill,sf.transform.position, 0, gameObject);

                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //攻击动作
            else if (item.type == (int)TypeSkillAction.ATTACK)
            {
                //闲置动作
                skeAni.state.SetAnimation(0, "stand", true);
                //状态不攻击
                status = (int)TypeAction.PREPARED;
                //销毁数据
                item.skill = null;
                // An ATTACK entry ends the attack: the stand animation is looped on track 0 and
                // status is set to PREPARED before the entry is used up.
                skillList.Remove(item);
                break;
            }
            //残影技能
            else if (item.type == (int)TypeSkillAction.JYDJ_MOVE)
            {
                // target is set to toPos. The first comma-separated name is loaded stopped and
                // parented to the caster at its position with identity local rotation.
                target = item.skill.toPos;
                string[] resList = item.res.Split(new char[] { ',' });
                skillFx sf = dataCache.Instance.loadFightObj("Effects/" + resList[0], item.scale);
                sf.setStop(true);
                sf.transform.parent = transform;
                sf.transform.position = transform.position;
                sf.transform.localRotation = Quaternion.identity;
                // item.skill is not cleared in this branch, so the entry still points to the skill
                // handed to jiaXuSkill along with target, the effect object and the entry. The
                // entry is still removed at once.
                StartCoroutine(jiaXuSkill(item.skill, target, sf.gameObject, item));
                //销毁数据
                skillList.Remove(item);
                break;
            }

            //全屏持续撞击一次
            else if (item.type == (int)TypeSkillAction.JRDJ_BLOWUP)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                // blowUp runs for collideResDelayHurt per target, so 0.3 with four targets gives
                // 1.2. The caster is moved onto the Actors layer and its status set to MOVE, which
                // is also one of the states the buff16 retargeting skips.
                StartCoroutine(blowUp(item.collideResDelayHurt * item.skill.toList.Count));
                NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("Actors"));

                //状态不攻击
                status = (int)TypeAction.MOVE;
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //最小伤害
            else if (item.type == (int)TypeSkillAction.MIN_DAMAGE)
            {
                // runKeepByTime takes collideResDelayHurt and speed as its two arguments, and
                // nothing is spawned.
                StartCoroutine(runKeepByTime(item.collideResDelayHurt,item.speed));
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //预留受击hit变白更换
            else if (item.type == (int)TypeSkillAction.ON_HIT)
            {
                // When the material has a _Color property it is set to (0, 0, 0, 0) before onHit
                // starts with collideResDelayHurt as its time argument.
                Material tMaterial = renderer.material;
                if (tMaterial.HasProperty("_Color"))
                {
                    tMaterial.SetColor("_Color",new Color(0,0,0,0));
                }
                StartCoroutine(onHit(gameObject, item.collideResDelayHurt));
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //卡牌技能全屏撞击附加累加不计算次数
            else if (item.type == (int)TypeSkillAction.WHOLEF)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                //遍历目标数据
                foreach (GameObject skillTo in item.skill.toList)
                {
                    // One effect per target is placed at the target's position, yawed 180° for
                    // group 1, with a default lifetime of 4. It is not parented and gets no target
                    // list before setTarget.
                    if (item.skill.skillDamage != null)
                    {
                        //创建技能动作对象
                        skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                        if (timeScaleZeroRun)
                        {
                            sf.timeScaleZeroRun = true;
                        }

                        //调整转身动作
                        Vector3 newDir = new Vector3(0, 0, 0);
                        if (group == 1)
                        {
                            newDir.y = 180;
                        }
                        //设置动作位置
                        sf.transform.position = skillTo.transform.position;
                        Quaternion newDir2 = Quaternion.Euler(newDir);
                        sf.transform.rotation = newDir2;
                        if (item.autoDel == 0)
                        {
                            sf.delayDel = 4;
                        }
                        else
                        {
                            sf.delayDel = item.autoDel;
                        }
                        //设置技能目标
                        sf.setTarget(item.skill, sf.transform.position, 0, gameObject);
                    }
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //逐个目标贝塞尔弹道技能
            else if (item.type == (int)TypeSkillAction.FORK_BEZIER_EACH)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                Vector3 newPos = item.pos * item.scale;
                if (group == 1)
                {
                    newPos.x = -newPos.x;
                }
                //遍历目标数据
                foreach (GameObject skillTo in item.skill.toList)
                {
                    // Same setup as FORK_BEZIER but with one projectile per target. Each curves to
                    // its target's current position + hitResPos and carries only that target,
                    // while collide effects still aim at toPos.
                    skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale, transform.position + newPos);
                    if (item.isHit)
                    {
                        sf.hitRes = item.isHitRes;
                    }
                    if (item.isCollide)
                    {
                        sf.setEffect(item.collideRes, item.skill.toPos);
                        if (item.collideResDelayHurt > 0)
                        {
                            sf.collideResDelayHurt = item.collideResDelayHurt;
                            if (item.duplicateisCollide)
                            {
                                sf.setEffect(item.duplicatCollideRes, item.skill.toPos);
                            }
                        }
                    }
                    sf.transform.position = transform.position + newPos;
                    sf.moveSpeed = item.speed;
                    if (item.autoDel > 0)
                    {
                        sf.delayDel = item.autoDel;
                    }
                    else
                    {
                        sf.isDel = true;
                    }
                    sf.toList.Add(skillTo);
                    //设置技能目标
                    sf.setBezier(item.skill, sf.transform.position, skillTo.transform.position + item.hitResPos, item.Bezier, gameObject);
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
            //附着目标特效
            else if (item.type == (int)TypeSkillAction.ATTACH)
            {
                //群体技能目标处理
                if (item.skill.skillInfo.rangeType == 1)
                {
                    item.skill.toList.Clear();
                    if (item.skill.to != null)
                    {
                        item.skill.toList.Add(item.skill.to);
                    }
                }
                //遍历目标数据
                foreach (GameObject skillTo in item.skill.toList)
                {
                    if (item.skill.skillDamage != null)
                    {
                        //创建技能动作对象
                        skillFx sf = dataCache.Instance.loadFightObj("Effects/" + item.res, item.scale);
                        if (timeScaleZeroRun)
                        {
                            sf.timeScaleZeroRun = true;
                        }

                        //调整转身动作
                        Vector3 newDir = new Vector3(0, 0, 0);
                        if (group == 1)
                        {
                            newDir.y = 180;
                        }
                        //设置动作位置
                        sf.transform.position = skillTo.transform.position;
                        Quaternion newDir2 = Quaternion.Euler(newDir);
                        sf.transform.rotation = newDir2;
                        if (item.autoDel == 0)
                        {
                            sf.delayDel = 4;
                        }
                        else
                        {
                            sf.delayDel = item.autoDel;
                        }
                        // Parenting to the target after placement makes the effect follow that
                        // target; apart from this the branch matches WHOLEF.
                        sf.transform.parent = skillTo.transform;
                        //设置技能目标
                        sf.setTarget(item.skill, sf.transform.position, 0, gameObject);
                    }
                }
                //销毁数据
                item.skill = null;
                skillList.Remove(item);
                break;
            }
        }
    }
}
