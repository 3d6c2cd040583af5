/*
 * Runs a player's timed buffs: addBuff admits a buff into the id-keyed buffs table, and upBuff is
 * stepped with the current time to drive each entry through its life. In addBuff, a buff can be
 * gated by a level-based chance roll, which is recorded or replayed through PlaybackManager. It
 * then stamps the entry's start, end and tick interval. In upBuff, an entry whose nowTime is still
 * 0 is activated: its effect is attached and it publishes itself into a per-type field or flag
 * such as buff10, buff36 or buff9. Once tm reaches endTime the entry tears that down and is
 * removed. buff10 and buff36 feed back into later calls, the first cancelling movement-type buffs
 * and the second shortening new durations.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class player : unit
{
	/// <summary>
	/// Advances every active buff by one step. tm is the current clock and is compared against the
	/// endTime stamped by addBuff. t is an increment added to delay counters and tick clocks. Every
	/// buffs.Remove in the switch is followed by return, so the enumeration is never resumed after
	/// a removal. At most one buff ends per call, and any buffs after it in the table wait for the
	/// next call.
	/// </summary>
	public void upBuff(float tm, float t)
	{
        // Effect objects follow their bones even while status is 4 or 6, because this pass runs
        // before that early return.
        foreach (var a in buffs)
        {
            foreach (boneEffect i in a.Value.bEffect)
            {
                if (i.b != null && i.go != null)
                {
                    // Rotation is about the z axis only. Quaternion.Euler takes degrees, so the
                    // bone's WorldRotation is used as degrees.
                    Vector3 vr = new Vector3(0, 0, i.b.WorldRotation);
                    float x = i.b.worldX;
                    Quaternion quaternion = Quaternion.Euler(vr);
                    // The stored offset pos is rotated with the bone before it is added. Example:
                    // a bone at (2, 3) with rotation 90 and pos (1, 0) gives an offset of (0, 1),
                    // so the object lands at (2, 4, 0).
                    i.go.transform.localPosition = new Vector3(x, i.b.worldY, 0) + quaternion * i.pos;
                    i.go.transform.localRotation = quaternion;
                    i.go.transform.localScale = new Vector3(i.b.WorldScaleX, i.b.worldScaleY, 1);
                }
            }
        }

        // In status 4 or 6, no buff starts, ticks or expires. Timers still run against tm, so an
        // entry can be past endTime and expire on the first step after the status changes.
        if (status == 4 || status == 6) return;
        // Type codes pick the behaviour. A nowTime of 0 means the entry has not been activated
        // yet, and activation overwrites it with tm.
        foreach (var a in buffs)
		{
			switch (a.Value.type)
			{
                // Types 1 through 5 are dropped while buff10 is set or while the attached Npc has
                // type 5 or 6. They are checked before any of their own logic runs.
                case 1:
                    if (buff10)
                    {
                        // A nonzero nowTime means the effect and the buff1 flag were already
                        // applied, so only then are they undone.
                        if (a.Value.nowTime != 0)
                        {
                            buffDelEffect(a.Value);
                            buff1 = false;
                        }
                        buffs.Remove(a.Key);
                        return;
                    }
                    if (Npc != null)
                    {
                        if (Npc.type == 5 || Npc.type == 6)
                        {
                            buffs.Remove(a.Key);
                            return;
                        }
                    }
                    // Start delay: while var1 is positive and count (set to 1 by addBuff) is below
                    // var1 + 1, count grows by t and endTime is pushed back by t. The active span
                    // is kept. Example: with var1 = 0.5, activation waits until count reaches 1.5,
                    // and endTime is shifted by the same 0.5.
                    if (a.Value.var1 > 0 && a.Value.var1 + 1 > a.Value.count)
                    {
                        a.Value.count += t;
                        a.Value.endTime += t;
                    }
                    else
                    {
                        if (a.Value.nowTime == 0)
                        {
                            // Only one type-1 buff can be active, and a second one reaching
                            // activation while buff1 is set is discarded.
                            if (buff1)
                            {
                                buffs.Remove(a.Key);
                                return;
                            }
                            buffAddEffect(a.Value);
                            buff1 = true;
                            // Activation forces the stand state, and nowTime = tm marks the entry
                            // as started.
                            setBreak("stand", true);
                            a.Value.nowTime = tm;
                        }
                        if (tm >= a.Value.endTime)
                        {
                            buffDelEffect(a.Value);
                            buffs.Remove(a.Key);
                            buff1 = false;
                            return;
                        }
                    }
					break;
				case 2:
                    if (buff10)
                    {
                        buffs.Remove(a.Key);
                        return;
                    }
                    if (Npc != null)
                    {
                        if (Npc.type == 5 || Npc.type == 6)
                        {
                            buffs.Remove(a.Key);
                            return;
                        }
                    }
					// Runs once while buff2Init is 0 and no arc is in progress. It sets up a
					// Bezier path from the current position, over a point 13 units up, to a
					// control point 13 units above originalPos, and ends on originalPos.
					if (buff2Init == 0 && !buff2)
					{
						buff2 = true;
						buff2End = 0.9f;
						Vector3 top = transform.position;
						Vector3 originalPosj = originalPos;
						top.y += 13;
						originalPosj.y += 13;
						// The landing x is shifted by 2 against the facing only when originalPos.x
						// lies at least 4 inside the bounds screenPos.x and screenPos.y. Both the
						// control point and the stored originalPos move, so the arc and the final
						// rest point agree.
						if (originalPos.x >= m.screenPos.x + 4 && originalPos.x <= m.screenPos.y - 4)
						{
							if (direction == -1)
							{
								originalPosj.x += 2;
								originalPos.x += 2;
							}
							else
							{
								originalPosj.x -= 2;
								originalPos.x -= 2;
							}
						}
						// AddAnimation queues stand after whatever setBreak("hit", false) leaves
						// playing.
						setBreak("hit",false);
						skeAni.state.AddAnimation(0, "stand", true, 0);
						myBezier.init(transform.position, top, originalPosj, originalPos);
						a.Value.nowTime = tm;
					}
					// The entry stays in the table with buff2 set until buff2Init becomes 1. It
					// then clears both flags and removes itself.
					if (buff2Init == 1)
					{
						buff2 = false;
						buff2Init = 0;
						buffs.Remove(a.Key);
						return;
					}
                    break;
				case 3:
                    if (buff10)
                    {
                        buffs.Remove(a.Key);
                        return;
                    }
                    if (Npc != null)
                    {
                        if (Npc.type == 5 || Npc.type == 6)
                        {
                            buffs.Remove(a.Key);
                            return;
                        }
                    }
                    // A knockback is refused while an arc (buff2) or a knockback (buff3) is
                    // flagged.
                    if (buff2 || buff3)
					{
						buffs.Remove(a.Key);
						return;
					}
					setBreak("stand", true);
					buff3 = true;
					// The push goes away from the source x stored on the buff. A source at or
					// right of the player moves the target left of originalPos by var3 tiles.
					// Example: var3 = 2 and tileW = 1.5 give a shift of 3 units.
					float f = a.Value.x - transform.position.x;
					Vector3 vc;
					if (f >= 0) {
						vc = new Vector3(originalPos.x - a.Value.var3 * m.tileW,originalPos.y,originalPos.z);
					}else {
						vc = new Vector3(originalPos.x + a.Value.var3 * m.tileW,originalPos.y,originalPos.z);
                    }
                    move(vc);
                    // This type acts once: it issues the move and removes itself on the same step.
                    buffs.Remove(a.Key);
                    return;
				case 4:
					if (buff10)
					{
						buffs.Remove(a.Key);
						return;
					}
                    if (Npc != null)
                    {
                        if (Npc.type == 5 || Npc.type == 6)
                        {
                            buffs.Remove(a.Key);
                            return;
                        }
                    }
					// The direction comes from buff4. A value of 1 moves var3 tiles toward +x from
					// the current position, and any other value moves toward -x. Like type 3, it
					// is a single-step buff.
					if (buff4 == 1)
					{
						move(new Vector3(transform.position.x + a.Value.var3 * m.tileW , transform.position.y, transform.position.z));
					}
					else
					{
						move(new Vector3(transform.position.x - a.Value.var3 * m.tileW, transform.position.y, transform.position.z));
					}
					setBreak("stand", true);
					buffs.Remove(a.Key);
					return;
				case 5:
					if (buff10)
					{
						if (a.Value.nowTime != 0)
						{
							buffDelEffect(a.Value);
							buff5 = false;
						}
						buffs.Remove(a.Key);
						return;
					}
                    if (Npc != null)
                    {
                        if (Npc.type == 5 || Npc.type == 6)
                        {
                            buffs.Remove(a.Key);
                            return;
                        }
                    }
					// Marks buff5 and forces stand for the buff's span. buff10 or an Npc of type 5
					// or 6 cancels it early and undoes the effect if it had started.
					if (a.Value.nowTime == 0)
					{
						buffAddEffect(a.Value);
						buff5 = true;
						a.Value.nowTime = tm;
						setBreak("stand", true);
					}
					if (tm >= a.Value.endTime)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						buff5 = false;
						return;
					}
					break;
				case 6:
					if (a.Value.nowTime == 0)
					{
						buffAddEffect(a.Value);
						// buff6 carries var2 only while this buff lives, and expiry resets it to
						// 0.
						buff6 = a.Value.var2;
						a.Value.nowTime = tm;
					}
					if (tm >= a.Value.endTime)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						buff6 = 0;
						return;
					}
					break;
				case 7:
					if (a.Value.nowTime == 0)
					{
						buffAddEffect(a.Value);
						a.Value.nowTime = tm;
						// The buff object itself is registered with buff7, and the same object is
						// passed to del on expiry.
						buff7.add(a.Value);
					}
					if (tm >= a.Value.endTime)
					{
						buffDelEffect(a.Value);
						buff7.del(a.Value);
						buffs.Remove(a.Key);
						return;
					}
					break;
				case 8:
					if (a.Value.nowTime == 0)
					{
						buffAddEffect(a.Value);
						// Same pairing as type 7, with buff8. del runs before the effect is
						// removed here.
						buff8.add(a.Value);
						a.Value.nowTime = tm;
					}
					if (tm >= a.Value.endTime)
					{
						buff8.del(a.Value);
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						return;
					}
					break;
				case 9:
					if (a.Value.nowTime == 0)
					{
						// At activation, an existing shield with the same id blocks the entry. The
						// method returns without starting it, and the check repeats on the next
						// step.
						buffShield bsh = buff9.Find(delegate(buffShield buffShield) {
							return buffShield.id == a.Value.id;
						});
						if (bsh != null) {
							return;
						}
						buffAddEffect(a.Value);
						buffShield bs = new buffShield();
						bs.type = (int)a.Value.var1;
						// The shield amount is var3 + var4 × skillLevel. Example: 100 + 20 × 3 =
						// 160.
						bs.values = a.Value.var3 + a.Value.var4 * a.Value.skillLevel;
						bs.id = a.Value.id;
						buff9.Add(bs);
						a.Value.nowTime = tm;
					}
					// Each step the shield is looked up by id. It ends when the shield is gone
					// from buff9, when its values have dropped to 0 or below, or when the time
					// runs out.
					buffShield bsc = buff9.Find(delegate(buffShield buffShield) {
						return buffShield.id == a.Value.id;
					});
					if (bsc == null)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						return;
					}
					if (bsc.values <= 0)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						buff9.Remove(bsc);
						return;
					}
					if (tm >= a.Value.endTime)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						if (bsc != null)
						{
							buff9.Remove(bsc);
						}
						return;
					}
					break;
				case 10:
					if (a.Value.nowTime == 0)
					{
						buffAddEffect(a.Value);
						// While buff10 is set, the checks at the top of types 1 to 5 remove those
						// buffs as they are reached.
						buff10 = true;
						a.Value.nowTime = tm;
					}
					if (tm >= a.Value.endTime)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						buff10 = false;
						return;
					}
					break;
				case 11:
					if (a.Value.nowTime == 0)
					{
						buffAddEffect(a.Value);
						a.Value.nowTime = tm;
					}
					if (tm >= a.Value.endTime)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						return;
					}
					break;
                case 12:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                    }
                    else
                    {
                        // Tick clock: after activation, nowTime gains t each step. A tick fires
                        // when nowTime passes startTime + interval × count, and count (reset to 1
                        // by addBuff) then increments. Example: startTime 10, interval 1.5 gives
                        // ticks past 11.5, 13 and so on, at most one per step.
                        a.Value.nowTime += t;
                        if (a.Value.nowTime > a.Value.interval * a.Value.count + a.Value.startTime)
                        {
                            ++a.Value.count;
                            // The tick amount is var3 + var4 × skillLevel, passed to onLife with a
                            // null source.
                            float va = a.Value.var3 + a.Value.var4 * a.Value.skillLevel;
                            onLife(va, null, false, 0, 1);
                        }
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;
                case 13:
			        if (a.Value.nowTime == 0)
			        {
			            buffAddEffect(a.Value);
			            buff13 = true;
			            a.Value.nowTime = tm;
			        }
			        if (tm >= a.Value.endTime)
			        {
			            buffDelEffect(a.Value);
			            buffs.Remove(a.Key);
			            buff13 = false;
			            return;
			        }
			        break;

			    case 14:
			        if (a.Value.nowTime == 0)
			        {
			            buffAddEffect(a.Value);
			            a.Value.nowTime = tm;
                        buff14 = a.Value;
			        }
			        // Besides expiry, this buff ends as soon as buff14 has been cleared to null.
			        if (buff14 == null || tm >= a.Value.endTime)
			        {
			            buffDelEffect(a.Value);
                        buff14 = null;
                        buffs.Remove(a.Key);
			            return;
			        }
			        break;
					
                case 15:
                    if (a.Value.nowTime == 0)
                    {
                        // If businuhuo is set at activation, the buff is dropped before it starts.
                        if (businuhuo)
                        {
                            buffs.Remove(a.Key);
                            buff15 = false;
                            return;
                        }
                        buff15 = true;
                        a.Value.nowTime = tm;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        // On expiry, floor(var3 + var4 × skillLevel) is added straight to life and
                        // shown through lifeUI with kind 3. Example: 50 + 12.5 × 2 = 75.
                        int va = (int)Mathf.FloorToInt(a.Value.var3 + a.Value.var4 * a.Value.skillLevel);
                        buffs.Remove(a.Key);
                        buff15 = false;
                        life += va;
                        lifeUI(va, 3);
                        return;
                    }
                    break;

                case 16:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        // buff16 exposes this buff's addOnsRes while it is active.
                        buff16 = a.Value.addOnsRes;
                        a.Value.nowTime = tm;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff16 = null;
                        return;
                    }
                    break;

                case 17:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;

                case 18:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        // iTween scales the whole object to 1.3 over 0.3 s. Expiry scales it back
                        // to exactly 1, not to whatever scale it had before.
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one * 1.3f, "time", 0.3f, "easeType", iTween.EaseType.linear));
                        a.Value.nowTime = tm;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one * 1f, "time", 0.3f, "easeType", iTween.EaseType.linear));
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;

                case 19:
                    // Type 19 does nothing and removes itself on the first step it is reached.
                    buffs.Remove(a.Key);
                    return;

                case 20:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        // Types 20 to 35 (except 28 and 31) and 39, 40, 46, 48 and 49 publish the
                        // buff object in their own field. That field is cleared on expiry.
                        buff20 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buff20 = null;
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;

                case 21:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff21 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buff21 = null;
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;

                case 22:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff22 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff22 = null;
                        return;
                    }
                    break;

                case 23:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff23 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff23 = null;
                        return;
                    }
                    break;

                case 24:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff24 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff24 = null;
                        return;
                    }
                    break;

                case 25:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
						buff25 = a.Value;
                    }
					// Besides expiry, this buff ends as soon as buff25 has been cleared to null.
					// The effect is removed and the entry dropped.
					if (buff25 == null)
					{
						buffDelEffect(a.Value);
						buffs.Remove(a.Key);
						return;
					}
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
						buff25 = null;
                        return;
                    }
                    break;

                case 26:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff26 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff26 = null;
                        return;
                    }
                    break;

                case 27:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff27 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff27 = null;
                        return;
                    }
                    break;

                case 28:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        // Types 28, 36, 37, 38 and 44 publish var2 as a number and reset it to 0
                        // on expiry. buff36 is read by addBuff to shorten durations.
                        buff28 = a.Value.var2;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff28 = 0;
                        return;
                    }
                    break;

                case 29:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff29 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff29 = null;
                        return;
                    }
                    break;

                case 30:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff30 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff30 = null;
                        return;
                    }
                    break;
                case 31:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                    }
                    else
                    {
                        a.Value.nowTime += t;
                        if (a.Value.nowTime > a.Value.interval * a.Value.count + a.Value.startTime)
                        {
                            ++a.Value.count;
                            // Same tick clock as type 12, but the amount is var3 alone, with no
                            // skill-level term.
                            onLife(a.Value.var3, null, false, 0, 1);
                        }
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;
                case 32:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff32 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff32 = null;
                        return;
                    }
                    break;

                case 33:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff33 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff33 = null;
                        return;
                    }
                    break;

                case 34:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff34 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff34 = null;
                        return;
                    }
                    break;

                case 35:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff35 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff35 = null;
                        return;
                    }
                    break;

                case 36:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff36 = a.Value.var2;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff36 = 0;
                        return;
                    }
                    break;
                case 37:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff37 = a.Value.var2;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff37 = 0;
                        return;
                    }
                    break;

                case 38:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff38 = a.Value.var2;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff38 = 0;
                        return;
                    }
                    break;
                case 39:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff39 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff39 = null;
                        return;
                    }
                    break;

                case 40:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff40 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff40 = null;
                        return;
                    }
                    break;

                case 41:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        // Types 41 to 43 publish var3 rather than var2 and reset it to 0 on
                        // expiry.
                        buff41 = a.Value.var3;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff41 = 0;
                        return;
                    }
                    break;

                case 42:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff42 = a.Value.var3;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff42 = 0;
                        return;
                    }
                    break;

                case 43:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff43 = a.Value.var3;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff43 = 0;
                        return;
                    }
                    break;

                case 44:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff44 = a.Value.var2;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff44 = 0;
                        return;
                    }
                    break;

                case 45:
                    if (a.Value.nowTime == 0)
                    {
                        buff45 = true;
                        buffAddEffect(a.Value);
                        // Hides the player by scaling to zero and forces stand. Expiry restores
                        // the scale to exactly (1, 1, 1).
                        transform.localScale = new Vector3(0, 0, 0);
                        a.Value.nowTime = tm;
                        setBreak("stand", true);
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        transform.localScale = new Vector3(1, 1, 1);
                        buffs.Remove(a.Key);
                        buff45 = false;
                        return;
                    }
                    break;

                case 46:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff46 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff46 = null;
                        return;
                    }
                    break;

                case 47:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff47 = a.Value;
                        // count is reused as a pool of var3 + var4 × skillLevel. Clearing buff47
                        // to null ends the buff early.
                        buff47.count = a.Value.var3 + a.Value.var4 * a.Value.skillLevel;
                    }
                    if (buff47 == null)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff47 = null;
                        return;
                    }
                    break;

                case 48:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff48 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff48 = null;
                        return;
                    }
                    break;
                case 49:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        buff49 = a.Value;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        buff49 = null;
                        return;
                    }
                    break;

                case 50:
                    if (a.Value.nowTime == 0)
                    {
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                        // Registration goes through add50 and del50 on buff50 with the same buff
                        // object.
                        buff50.add50(a.Value);
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buff50.del50(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }
                    break;

                case 998:
                    if (a.Value.nowTime == 0)
                    {
                        a.Value.nowTime = tm;

                        // Every branch under activation removes the entry on the same step. For
                        // isFirst, the player is moved var3 tiles against its facing: direction 1
                        // moves toward -x.
                        if (a.Value.isFirst)
                        {
                            if (direction == 1)
                            {
                                move(new Vector3(transform.position.x - a.Value.var3 * m.tileW, transform.position.y, transform.position.z));
                            }
                            else
                            {
                                move(new Vector3(transform.position.x + a.Value.var3 * m.tileW, transform.position.y, transform.position.z));
                            }
                            buffs.Remove(a.Key);
                            return;
                        }
                        else
                        {
                            // If status is already 8, the new entry is discarded. Otherwise status
                            // becomes 8, and a Bezier arc 10 units high back to originalPos is set
                            // up with stand playing.
                            if (status == 8)
                            {
                                buffs.Remove(a.Key);
                                return;
                            }
                            status = 8;

                            Vector3 top = transform.position;
                            Vector3 originalPosj = originalPos;
                            top.y += 10;
                            originalPosj.y += 10;
                            skeAni.state.SetAnimation(0, "stand", true);
                            myBezier.init(transform.position, top, originalPosj, originalPos);
                            buffs.Remove(a.Key);
                            return;
                        }
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffs.Remove(a.Key);
                        return;
                    }

                    break;

                case 999:
                    if (a.Value.nowTime == 0)
                    {
                        // Type 999 only shows its effect for the buff's span.
                        buffAddEffect(a.Value);
                        a.Value.nowTime = tm;
                    }
                    if (tm >= a.Value.endTime)
                    {
                        buffDelEffect(a.Value);
                        buffs.Remove(a.Key);
                        return;
                    }


                    break;

            }
        }
	}
	
	/// <summary>
	/// Admits a buff or refreshes one already present under the same id. A chance-gated buff may be
	/// rejected by the roll. New entries get nowTime 0 so that upBuff activates them on its next
	/// step.
	/// </summary>
	public void addBuff(SkillBuffInfoData buff, SkillBuffEffectInfoData buffe)
	{
        if (buffe.isHitByChance == 1)
        {
            int level = 0;
            // If both hero and Npc are present, the Npc level wins because it is assigned second.
            if (hero != null)
            {
                level = hero.level;
            }
            if (Npc != null)
            {
                level = Npc.level;
            }
            UnityEngine.Random.seed = (int)(Time.deltaTime * 100000 + Time.time);
            // Hit chance in tenths of a thousandth comes from a cubic in lvl, the target level
            // minus the skill level and the compensation. Example: lvl 0 gives 10000, so the roll
            // always passes. lvl 10 gives 40, so only rolls 0 to 40 pass. lvl -5 gives 19705,
            // above any roll.
            float lvl = level - buffe.skillLevel - buffe.levelCompensation;
            float ratio = (-0.0002f * Mathf.Pow(lvl, 3) + 0.0073f * Mathf.Pow(lvl, 2) - 0.1526f * lvl + 1) * 10000;
            // With int arguments this is the int overload, giving 0 to 9999 and excluding 10000.
            float flag = UnityEngine.Random.Range(0, 10000);

			// The local roll is kept so that playback can fall back to it.
			float flagLocal = flag;


			string fight = "addBuff";
			// While recording and not in playback, the local roll is stored under this unit's hero
			// id, group and fight count with the tag addBuff.
			if (dataCache.Instance.isRecordReport && !dataCache.Instance.isPlaybackReport)
			{
				int count = dataCache.Instance.getFightCount(heroId, group, true);
				PlaybackManager.instance.AddFightCountRecord(heroId, group, count, flag, fight);
			}

			if (dataCache.Instance.isPlaybackReport)
			{
				int count = dataCache.Instance.getFightCount(heroId, group, true);

				// During playback the recorded roll replaces the local one. A stored value of -1
				// means no record, and the local roll is then used.
				flag = PlaybackManager.instance.GetFightCountValueFloat(heroId, group, count, fight, false);

				if ((int)flag == -1)
				{
					flag = flagLocal;
				}
			}
            // A roll above ratio rejects the buff, and nothing is added or refreshed.
            if (flag > ratio)
            {
                return;
            }
        }

        float spdRate = 1f;
        // Types 1 to 6 and 45 have their duration scaled by 1 - buff36. Example: buff36 0.25,
        // duration 2, repeat 3 give interval 1.5 and endTime 4.5 after start.
        if (buffe.type <= 6 || buffe.type == 45)
        {
            spdRate = 1 - buff36;
        }
        // A repeat of an existing id restarts timing on the stored entry. Its nowTime is kept, so
        // it is not activated again, and the new buffe object is not stored. Resetting count to 1
        // restarts tick counting for types 12 and 31.
        if (buffs.ContainsKey(buffe.id))
        {
            buffs[buffe.id].startTime = _timeAtLastFrame;
            buffs[buffe.id].endTime = _timeAtLastFrame + buff.repeat * buff.duration * spdRate;
            buffs[buffe.id].count = 1;
            buffs[buffe.id].interval = buff.duration * spdRate;
        }
        else
        {
            // endTime spans repeat intervals, and interval is one duration, both after scaling.
            buffe.startTime = _timeAtLastFrame;
            buffe.endTime = _timeAtLastFrame + buff.repeat * buff.duration * spdRate;
            buffe.nowTime = 0;
            buffe.interval = buff.duration * spdRate;
            buffe.count = 1;
            buffs.Add(buffe.id, buffe);
        }
	}
}
