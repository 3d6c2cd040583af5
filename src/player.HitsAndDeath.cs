public partial class player : unit
{
	/// <summary>
	/// Converts polar coordinates around (x, y) to a point on the z = 0 plane, with the angle a in
	/// radians; for example x=1, y=2, a=0, r=3 gives (4, 2, 0).
	/// </summary>
	public UnityEngine.Vector3 getP(float x, float y, float a, float r)
	{
		return new UnityEngine.Vector3(r * UnityEngine.Mathf.Cos(a) + x, r * UnityEngine.Mathf.Sin(a) + y, 0f);
	}

	private System.Collections.IEnumerator jiaXuSkill(skillsData skill, UnityEngine.Vector3 target, UnityEngine.GameObject dieRunObj, skillsEvent dieRunSkill)
	{
		UnityEngine.Vector3 dir2;
		// tmpdir keeps the starting unit direction so that each step can tell whether the unit has
		// passed the target.
		tmpdir = target - base.transform.position;
		tmpdir.Normalize();
		// Each pass waits about one frame and moves moveSpeed * deltaTime toward the target; the
		// loop ends only through the break once the target is reached or passed.
		while (true)
		{
			float deltaTime = UnityEngine.Time.deltaTime;
			yield return new UnityEngine.WaitForSeconds(deltaTime);
			dir2 = target - base.transform.position;
			dir2.Normalize();
			base.transform.Translate(dir2 * deltaTime * this.moveSpeed);
			// Once the unit passes the target, the normalized direction turns around and no longer
			// equals tmpdir, so the position is snapped to the target instead of moving back and
			// forth.
			if (this.tmpdir != dir2 || target == base.transform.position)
			{
				base.transform.position = target;
				if (dieRunObj != null)
				{
					dataCache.Instance.DestroyFightObj(dieRunObj);
					dieRunObj = null;
				}
				// res must hold at least three comma-separated parts: index 1 is the effect name
				// under Effects/ and index 2 is the animation to play.
				string[] results = dieRunSkill.res.Split(new char[]
				{
					','
				});
				this.skeAni.state.SetAnimation(0, results[2], false);
				UnityEngine.Vector3 edir = new UnityEngine.Vector3(0f, 0f, 0f);
				if (this.direction == -1)
				{
					edir.y = 180f;
				}
				skillFx effect = dataCache.Instance.loadFightObj("Effects/" + results[1], dieRunSkill.scale);
				// An autoDel of 0 means no lifetime was set, so the effect is removed after 2
				// seconds.
				if (dieRunSkill.autoDel == 0f)
				{
					effect.delayDel = 2f;
				}
				else
				{
					effect.delayDel = dieRunSkill.autoDel;
				}
				effect.transform.parent = base.transform;
				effect.parent = base.gameObject;
				effect.transform.position = base.transform.position;
				effect.transform.rotation = UnityEngine.Quaternion.Euler(edir);
				effect.transform.localScale = new UnityEngine.Vector3(dieRunSkill.scale, dieRunSkill.scale, dieRunSkill.scale);
				yield return new UnityEngine.WaitForSeconds(dieRunSkill.collideResDelayHurt);
				// For rangeType 1, the damage hits only the single target skill.to and not the
				// whole prepared list.
				if (skill.skillInfo.rangeType == 1)
				{
					skill.toList.Clear();
					skill.toList.Add(skill.to);
				}
				if (skill.skillDamage != null)
				{
					skillFx @object = dataCache.Instance.loadFightObj("Effects/gameObject", 1f);
					if (dieRunSkill.isHit)
					{
						@object.hitRes = dieRunSkill.isHitRes;
					}
					@object.transform.position = skill.toPos;
					@object.delayDel = 1f;
					@object.toList.AddRange(skill.toList);
					@object.setTarget(skill, @object.transform.position, 0f, base.gameObject);
				}
				// After the damage object is launched, the unit is marked with status 4, the state
				// onLife and onTargetDie treat as dead, and dieCount updates the side's death
				// tally.
				this.status = 4;
				this.dieCount();
				break;
			}
		}
		yield break;
	}

	private System.Collections.IEnumerator delayJump(UnityEngine.Vector3 pos, float x, float y, float t)
	{
		yield return new UnityEngine.WaitForSeconds(t);
		this.objJump(pos, x, y);
		yield break;
	}

	/// <summary>
	/// Moves the unit along x in its facing direction at tm units per second for t seconds,
	/// stepping once per frame.
	/// </summary>
	private System.Collections.IEnumerator runKeepByTime(float t, float tm)
	{
		UnityEngine.Vector3 dir = new UnityEngine.Vector3(1f, 0f, 0f);
		if (this.direction == -1)
		{
			dir.x = -dir.x;
		}

		for (float nowTime = 0f; nowTime < t; nowTime += UnityEngine.Time.deltaTime)
		{
			base.transform.Translate(dir * UnityEngine.Time.deltaTime * tm);
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Time.deltaTime);
		}
		yield return null;
		yield break;
	}

	/// <summary>
	/// After t seconds, sets status 2 and returns the object to the Default layer.
	/// </summary>
	private System.Collections.IEnumerator blowUp(float t)
	{
		yield return new UnityEngine.WaitForSeconds(t);
		this.status = 2;
		NGUITools.SetLayer(base.gameObject, UnityEngine.LayerMask.NameToLayer("Default"));
		yield break;
	}

	/// <summary>
	/// Undoes the red hit flash set in onLife by setting _Color on the shared material back to
	/// opaque white after t seconds.
	/// </summary>
	private System.Collections.IEnumerator onHit(UnityEngine.GameObject go, float t)
	{
		yield return new UnityEngine.WaitForSeconds(t);
		UnityEngine.Material mat = go.renderer.sharedMaterial;
		if (mat.HasProperty("_Color"))
		{
			mat.SetColor("_Color", new UnityEngine.Color(1f, 1f, 1f, 1f));
		}
		mat = null;
		yield break;
	}

	/// <summary>
	/// After tm seconds, spawns o.res at the target plus the o.pos offset, parents it to the target
	/// and lets it apply o.skill to that one target.
	/// </summary>
	private System.Collections.IEnumerator deleyHit(float tm, skillsEvent o, UnityEngine.GameObject t)
	{
		skillsData sk = o.skill;
		yield return new UnityEngine.WaitForSeconds(tm);
		skillFx sres = dataCache.Instance.loadFightObj("Effects/" + o.res, o.scale);
		UnityEngine.Vector3 edir = new UnityEngine.Vector3(0f, 0f, 0f);
		// Group 1 units mirror the effect around the y axis.
		if (this.group == 1)
		{
			edir.y = 180f;
		}
		// The integer overload of Random.Range excludes its maximum, so the spin is a whole number
		// of degrees from 0 to 359.
		float an = UnityEngine.Random.Range(0, 360);
		edir.z = an;
		sres.transform.position = t.transform.position + o.pos;
		UnityEngine.Quaternion qua = UnityEngine.Quaternion.Euler(edir);
		sres.transform.rotation = qua;
		if (o.autoDel == 0f)
		{
			sres.delayDel = 1f;
		}
		else
		{
			sres.delayDel = o.autoDel;
		}
		sres.transform.parent = t.transform;
		sres.toList.Add(t);
		sres.setTarget(sk, sres.transform.position, 0f, base.gameObject);
		yield break;
	}

	/// <summary>
	/// Applies a value by type: 3 only shows a number, 1 heals, 2 adds power, and any other type is
	/// damage. It returns 1 only when this call kills the unit, and nothing changes once status is
	/// 4.
	/// </summary>
	public int onLife(float hit, string hitRes, bool isBj, int nl, int type = 0)
	{
		int rValue = 0;
		if (this.status != 4)
		{
			switch (type)
			{
			case 3:
				this.lifeUI(hit, 6);
				return rValue;
			case 1:
			{
				this.life += hit;
				// Healing is capped at maxLife plus the two buff bonuses; for example maxLife
				// 1000, buff7 bonus 50, life 980 and heal 100 give 1050, not 1080.
				this.life = UnityEngine.Mathf.Min(this.life, this.maxLife + this.buff7.u.maxLife + this.buff8.u.maxLife);
				if (hitRes != null)
				{
					skillFx sp = dataCache.Instance.loadFightObj("Effects/" + hitRes, 1f);
					sp.delayDel = 2f;
					UnityEngine.Vector3 spsize = base.GetComponent<UnityEngine.BoxCollider>().size;
					sp.transform.position = base.transform.position + new UnityEngine.Vector3(0f, spsize.y * 0.5f, -0.1f);
				}
				this.lifeUI(hit, 3);
				return rValue;
			}
			case 2:
			{
				this.power += (int)hit;
				// Power is capped at 1000, the same value Onclick requires before the active skill
				// can be cast.
				this.power = UnityEngine.Mathf.Min(this.power, 1000);
				if (hitRes != null)
				{
					skillFx sp2 = dataCache.Instance.loadFightObj("Effects/" + hitRes, 1f);
					sp2.delayDel = 2f;
					UnityEngine.Vector3 spsize2 = base.GetComponent<UnityEngine.BoxCollider>().size;
					sp2.transform.position = base.transform.position + new UnityEngine.Vector3(0f, spsize2.y * 0.5f, -0.1f);
				}
				this.lifeUI(hit, 4);
				return rValue;
			}
			}
			UnityEngine.Material mat = base.renderer.material;
			if (mat.HasProperty("_Color"))
			{
				// The red flash is skipped when _Color is fully transparent black; onHit restores
				// it 0.1 seconds later.
				if (mat.GetColor("_Color") != new UnityEngine.Color(0f, 0f, 0f, 0f))
				{
					mat.SetColor("_Color", new UnityEngine.Color(1f, 0f, 0f, 1f));
					base.StartCoroutine(this.onHit(base.gameObject, 0.1f));
				}
			}
			mat = null;
			if (fightUI.instance != null)
			{
				hit *= fightUI.instance.hitCoe;
			}
			if (this.life > 0f)
			{
				// Damage between 0 and 1 is raised to 1, so a positive hit on a living unit always
				// takes at least 1 life.
				if (hit < 1f && hit > 0f)
				{
					hit = 1f;
				}
				Spine.TrackEntry te = this.skeAni.state.GetCurrent(0);
				if (te != null)
				{
					bool run = true;
					// Npc types 5 and 6 never switch to the hit animation.
					if (this.Npc != null && (this.Npc.type == 5 || this.Npc.type == 6))
					{
						run = false;
					}
					// The hit animation replaces only the stand animation, and stand is queued to
					// follow it.
					if (run && te.Animation.Name == "stand")
					{
						this.skeAni.state.SetAnimation(0, "hit", true);
						this.skeAni.state.AddAnimation(0, "stand", true, 0f);
					}
				}
				// Decimal.ToInt32 truncates toward zero, so life keeps whole values; for example
				// life 100 and hit 2.5 leave 97.
				this.life = System.Decimal.ToInt32(System.Decimal.Parse(((double)(this.life - hit)).ToString()));
				if (dataCache.Instance.isPlaybackReport1 || dataCache.Instance.isRecordReport)
				{
					dataCache instance = dataCache.Instance;
					instance.hitRecord += hit.ToString() + ", ";
				}
				// The power gained from being hit is raised by buff42 before it is applied.
				nl += (int)this.buff42;
				this.setPower(nl);
				if (hitRes != null)
				{
					skillFx sp3 = dataCache.Instance.loadFightObj("Effects/" + hitRes, 1f);
					sp3.delayDel = 2f;
					UnityEngine.Vector3 spsize3 = base.GetComponent<UnityEngine.BoxCollider>().size;
					sp3.transform.position = base.transform.position + new UnityEngine.Vector3(0f, spsize3.y * 0.5f, -0.1f);
				}
			}
			// skill8 fires once, when life drops to or below triggerVar percent of the buffed
			// maximum; for example triggerVar 30 and a maximum of 1000 fire it at 300 life or
			// less.
			if (this.life > 0f && !this.skill8One && this.skill8 != null)
			{
				float bloodPer = (float)this.skill8.skillAction.triggerVar / 100f;
				float nowBloodPer = this.life / (this.maxLife + this.buff7.u.maxLife + this.buff8.u.maxLife);
				if (nowBloodPer <= bloodPer)
				{
					if (this.group == 0)
					{
						// Group 0 aims at the map's hitList and the other group at attackList;
						// playSkill calls in this file follow the same pattern.
						this.playSkill(this.skill8, this.m.hitList, false, false, false, 0);
					}
					else
					{
						this.playSkill(this.skill8, this.m.attackList, false, false, false, 0);
					}
					this.skill8 = null;
					this.skill8One = true;
				}
			}
			if (this.life <= 0f)
			{
				// With buff15, the first type-15 buff found keeps the unit alive at 1 life, and
				// the method returns 0 without starting the death handling.
				if (this.buff15)
				{
					using (System.Collections.Generic.Dictionary<object, SkillBuffEffectInfoData>.Enumerator enumerator = this.buffs.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							System.Collections.Generic.KeyValuePair<object, SkillBuffEffectInfoData> item = enumerator.Current;
							if (item.Value.type == 15)
							{
								// The buff's effect is created only once and stays active until 5
								// seconds after the last recorded frame time.
								if (item.Value.effect == null && item.Value.res != null)
								{
									skillFx sp4 = dataCache.Instance.loadFightObj("Effects/" + item.Value.res, 1f);
									sp4.setStop(true);
									UnityEngine.Vector3 edir = new UnityEngine.Vector3(0f, 0f, 0f);
									UnityEngine.Vector3 pos = item.Value.pos;
									if (this.direction == -1)
									{
										pos.x = -pos.x;
										edir.y = 180f;
									}
									sp4.transform.position = base.transform.position + pos;
									sp4.transform.rotation = UnityEngine.Quaternion.Euler(edir);
									sp4.transform.parent = base.transform;
									item.Value.effect = sp4.gameObject;
									item.Value.endTime = this._timeAtLastFrame + 5f;
								}
								this.life = 1f;
								this.businuhuo = true;
								break;
							}
						}
					}
					if (isBj)
					{
						this.lifeUI(-hit, 2);
					}
					else
					{
						this.lifeUI(-hit, 1);
					}
					return rValue;
				}
				// Life is clamped to 0 and power cleared, so later hits are ignored because of
				// status 4.
				this.status = 4;
				this.life = 0f;
				this.skeAni.state.SetAnimation(0, "die", false);
				this.onDie();
				if (this.group == 1)
				{
					// Only group 1 units drop an award box.
					FightAwardBox.Create(this, this.UICamera);
				}
				this.power = 0;
				rValue = 1;
			}
			if (isBj)
			{
				this.lifeUI(-hit, 2);
				return rValue;
			}
			this.lifeUI(-hit, 1);
		}
		return rValue;
	}

	private System.Collections.IEnumerator pangtongSKill(float f)
	{
		yield return new UnityEngine.WaitForSeconds(f);
		if (this.skill7 != null)
		{
			this.pangtongFuhuo = true;
			if (this.group == 0)
			{
				this.playSkill(this.skill7, this.m.hitList, false, true, false, 0);
			}
			else
			{
				this.playSkill(this.skill7, this.m.attackList, false, true, false, 0);
			}
			this.status = 2;
			this.skill7 = null;
		}
		yield break;
	}

	/// <summary>
	/// Clears queued skill events. If buff13 is set, nothing else happens, and dieCount is not
	/// called here.
	/// </summary>
	public void onDie()
	{
		this.skillList.Clear();
		if (this.buff13)
		{
			return;
		}
		// Before a revival skill7 has fired, the unit waits in status 6 for triggerVar seconds;
		// pangtongSKill then plays skill7, sets status 2 and sets pangtongFuhuo so the revival
		// happens only once.
		if (this.skill7 != null && !this.pangtongFuhuo)
		{
			this.status = 6;
			base.StartCoroutine(this.pangtongSKill(this.skill7.skillAction.triggerVar));
		}
		else
		{
			// flag is true when at least one other unit on this unit's side is still counted
			// alive; for example attackCount 2 and a list of 4 gives 3 < 4.
			bool flag = false;
			if (this.group == 0)
			{
				if (this.m.attackCount + 1 < this.m.attackList.Count)
				{
					flag = true;
				}
			}
			else if (this.m.hitCount + 1 < this.m.hitList.Count)
			{
				flag = true;
			}
			// An active skill with trigger 23, or skill24 used once, is cast on death while allies
			// remain; in both cases dieCount is not called here.
			if (this.activeSkill != null && flag && this.activeSkill.skillAction.trigger == 23)
			{
				this.status = 6;
				base.StartCoroutine(this.delayDieStatus(6f));
				if (this.group == 0)
				{
					this.playSkill(this.activeSkill, this.m.hitList, false, true, false, 0);
				}
				else
				{
					this.playSkill(this.activeSkill, this.m.attackList, false, true, false, 0);
				}
			}
			else if (flag && this.skill24 != null)
			{
				this.status = 6;
				if (this.group == 0)
				{
					this.playSkill(this.skill24, this.m.hitList, false, true, true, 0);
				}
				else
				{
					this.playSkill(this.skill24, this.m.attackList, false, true, true, 0);
				}
				this.skill24 = null;
			}
			else
			{
				this.dieCount();
			}
		}
	}

	/// <summary>
	/// Adds one death to this unit's side. fightStatus becomes 1 when every attacker is dead and 2
	/// when every unit in hitList is dead; the second check runs last, so it wins if both hold.
	/// </summary>
	public void dieCount()
	{
		if (this.group == 0)
		{
			this.m.attackCount++;
		}
		else
		{
			this.m.hitCount++;
		}
		if (this.m.attackCount >= this.m.attackList.Count)
		{
			this.m.fightStatus = 1;
		}
		if (this.m.hitCount >= this.m.hitList.Count)
		{
			this.m.fightStatus = 2;
		}
		if (this.m.fightStatus > 0)
		{
			// The result is sent through the x coordinate of the shared PosTarget object to
			// listeners of fight_cast.
			dataCache.Instance.PosTarget.transform.position = new UnityEngine.Vector3((float)this.m.fightStatus, 0f, 0f);
            UIEventCenter.DispatchEvent("fight_cast", dataCache.Instance.PosTarget);
		}
	}

	/// <summary>
	/// When an enemy dies, every skill in skill5 is played against the opposing list, unless this
	/// unit is already dead.
	/// </summary>
	public void onTargetDie()
	{
		if (this.status == 4)
		{
			return;
		}
		System.Collections.ArrayList tmpList = null;
		if (this.group == 0)
		{
			tmpList = this.m.hitList;
		}
		else
		{
			tmpList = this.m.attackList;
		}
		using (System.Collections.Generic.List<skillsData>.Enumerator enumerator = this.skill5.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				skillsData item = enumerator.Current;
				this.playSkill(item, tmpList, false, false, false, 0);
			}
		}
	}

	/// <summary>
	/// For each mount point with an onSkill child name, the named child is activated and its
	/// particle system, if any, is played.
	/// </summary>
	public void onSkill()
	{
		foreach (mountPoint item in mountPointList)
		{
			if (item.onSkill != null)
			{
				UnityEngine.Transform findObj = item.go.transform.Find(item.onSkill);
				if (findObj != null)
				{
					if (findObj.gameObject.activeSelf == false)
					{
						findObj.gameObject.SetActive(true);
					}
					if (findObj.gameObject.particleSystem != null)
					{
						findObj.gameObject.particleSystem.Play();
					}
				}
			}
		}
	}

	/// <summary>
	/// Drops queued skill events and forces the given animation; a pending time-stop attack is
	/// cancelled and the object returns to the Default layer.
	/// </summary>
	public void setBreak(string name = "stand", bool loop = true)
	{
		this.skillList.Clear();
		this.skeAni.state.SetAnimation(0, name, loop);
		if (this.timeScaleZeroRun)
		{
			this.isBigAttack = false;
			this.timeScaleZeroRun = false;
			this.timeScaleZeroRunBreak = false;
			NGUITools.SetLayer(base.gameObject, UnityEngine.LayerMask.NameToLayer("Default"));
		}
	}

	/// <summary>
	/// Called when a Spine animation completes: every queued skill event drops its targets before
	/// the queue is cleared.
	/// </summary>
	public void onComplete(Spine.AnimationState state, int index, int loop)
	{
		foreach (skillsEvent item in this.skillList)
		{
			if (item.skill != null)
			{
				item.skill.toList.Clear();
				item.skill = null;
			}
		}
		this.skillList.Clear();
	}

	public void Onclick(UnityEngine.GameObject go)
	{
        // Disabling buffs block the tap only outside the guide battle.
        if (Profile.Instance.isGuideBattle == false)
        {
            if (this.buff1 || this.buff45 || this.buff5)
            {
                return;
            }
        }
		if (this.status == 4)
		{
			return;
		}
		if (this.status == 8)
		{
			return;
		}
		if (this.status == 6)
		{
			return;
		}
		// The map reference is looked up once, on the first tap, from the object named terrain.
		if (this.terrain == null)
		{
			this.terrain = UnityEngine.GameObject.Find("terrain");
			this.m = this.terrain.GetComponent<map>();
		}
		// No casting once fightStatus is 2, which dieCount sets when every unit in hitList is
		// dead.
		if (this.m.fightStatus > 1)
		{
			return;
		}
		// The active skill needs full power (1000) and a living unit; the target list is always
		// hitList here.
		if (this.power >= 1000 && this.life > 0f)
		{
			this.timeScaleZeroRunBreak = true;
            this.playSkill(this.activeSkill, this.m.hitList, false, false, false, 0);
			if (this.status == 1)
			{
				this.status = 2;
			}
		}
	}

	/// <summary>
	/// Resets a skill's target state: toPos to zero, an empty target list (created if missing) and
	/// no single target.
	/// </summary>
	public void setSkillNull(skillsData skill)
	{
		skill.toPos.Set(0f, 0f, 0f);
		if (skill.toList == null)
		{
			skill.toList = new System.Collections.Generic.List<UnityEngine.GameObject>();
		}
		skill.toList.Clear();
		skill.to = null;
	}
}
