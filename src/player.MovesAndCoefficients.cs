/*
 * Moves, jumps and combat modifiers for a partial player class, plus teardown when it is
 * destroyed. move and objJump do no movement themselves: they store a destination (target and
 * tmpdir, or a Bezier path in myBezier) and switch status to movePre or jump. The three
 * coefficient methods take type 0 or type 1, and each type reads its own buff fields. Any other
 * type gets only what is shared by both. OnDestroy removes the four event listeners, returns buff
 * effects through dataCache and then clears or nulls the references.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class player : unit
{
    public void move(Vector3 t)
    {
        if (status == (int)action.dead)
            return;
        // Dead players ignore the order. Unless isGetOut is set, only x is clamped into the range
        // m.screenPos.x to m.screenPos.y, and y and z are kept. For example, with screenPos (-5,
        // 5) and t.x = 8, target.x becomes 5.
        target = t;
        if (!isGetOut)
        {
            if (t.x < m.screenPos.x)
                target.x = m.screenPos.x;
            if (t.x > m.screenPos.y)
                target.x = m.screenPos.y;
        }
        // tmpdir is the unit direction toward the clamped target. If the target equals the current
        // position, Unity's Normalize leaves a zero vector.
        tmpdir = target - transform.position;
        tmpdir.Normalize();
        status = (int)action.movePre;

    }
    public void lifeUI(float h, int type)
    {
        if (h > 0)
        {
            // Rounds away from zero: 2.1 becomes 3 and -2.1 becomes -3. Any nonzero value
            // therefore shows at least 1, and only an exact 0 returns early.
            h = Mathf.CeilToInt(h);
        }
        else
        {
            h = -Mathf.CeilToInt(-h);
        }
        if (h == 0)
            return;
        // The bar is shown even when the HUD or fightUI is missing. In that case only the floating
        // number is skipped.
        blood_Bar.showNow = true;
        if (BattleMain.Instance != null && BattleMain.Instance.hud != null && fightUI.instance != null)
            BattleMain.Instance.hud.AddElem(type, h, gameObject);
    }
    public void setPower(int i)
    {
        // In a guide battle power does not change. Otherwise gains are capped at 1000.
        if (!Profile.Instance.isGuideBattle)
            power = Mathf.Min(power + i, 1000);
    }
    public int objJump(Vector3 targetObj, float x, float y)
    {
        // Every path returns 0. A dead or moving player, or one preparing to move, ignores the
        // jump.
        if (status == (int)action.dead || status == ((int)action.move) || status == ((int)action.movePre))
            return 0;
        if (buff1)
        {
            // buff1 snaps the player back to originalPos instead of jumping. buff2 and buff3 just
            // block the jump.
            transform.position = originalPos;
            return 0;
        }
        else if (buff2)
        {
            return 0;
        }
        else if (buff3)
        {
            return 0;
        }
        Vector3 rev = targetObj - transform.position;
        Vector3 middle = transform.position;
        Vector3 end = targetObj;
        // The arc scales with distance. With a distance of 10, x = 0.5 and y = 0, the control
        // point sits 5 above the start and the end point lands on the target.
        middle.y += rev.magnitude * x;
        end.y += rev.magnitude * y;
        myBezier.init(transform.position, middle, end, targetObj);
        status = (int)action.jump;
        return 0;
    }

    public void GetHeroOfCountry(ArrayList l, int country, skillsData skill)
    {
        // Each entry in l must carry a player component. Matches are appended to skill.toList
        // without clearing it, so calling this twice adds duplicates.
        foreach (GameObject go in l)
        {
            player p = go.GetComponent<player>();
            if (p.status == (int)action.dead)
                continue;
            if (p.status == (int)action.attached)
                continue;
            if (p.GetCountry() == country)
                skill.toList.Add(go);
        }
    }
    /// <summary>
    /// Sums the attacker-side bonuses. buff26 and buff27 apply when the target's life divided by
    /// its total max life (base plus the buff7 and buff8 extras) is at most var1. For example, 300
    /// / 1000 = 0.3 qualifies when var1 is 0.3. The target's buff7 and buff8 are read unchecked.
    /// </summary>
    public float GetHitCoefficient(int type, skillsData skill, player to)
    {
        float r = 0;
        if (type == 0)
        {
            if (buff20 != null)
            {
                r += buff20.var2;
            }
            if (buff26 != null)
            {
                if (to.life / (to.maxLife + to.buff7.u.maxLife + to.buff8.u.maxLife) <= buff26.var1)
                {
                    r += buff26.var2;
                }
            }
        }
        if (type == 1)
        {
            if (buff21 != null)
            {
                r += buff21.var2;
            }
            if (buff27 != null)
            {
                if (to.life / (to.maxLife + to.buff7.u.maxLife + to.buff8.u.maxLife) <= buff27.var1)
                {
                    r += buff27.var2;
                }
            }
        }
        // buff28 is added for triggers 2 and 23 whatever the type.
        if (skill.skillAction.trigger == 2 || skill.skillAction.trigger == 23)
        {
            r += buff28;
        }
        return r;
    }
    /// <summary>
    /// The defender-side counterpart. buff22 and buff23 raise the result. buff32 and buff33 lower
    /// it when the attacker's life ratio is at most var1. buff37 and buff38 lower it against skills
    /// with rangeType 2, and buff39 and buff40 lower it always.
    /// </summary>
    public float GetBeStruckCoefficient(int type, skillsData skill, player from)
    {
        float r = 0;
        if (type == 0)
        {
            if (buff22 != null)
            {
                r += buff22.var2;
            }
            if (buff32 != null)
            {
                if (from.life / (from.maxLife + from.buff7.u.maxLife + from.buff8.u.maxLife) <= buff32.var1)
                {
                    r -= buff32.var2;
                }
            }
            if (skill.skillInfo.rangeType == 2)
            {
                r -= buff37;
            }
            if (buff39 != null)
            {
                r -= buff39.var2;
            }
        }
        if (type == 1)
        {
            if (buff23 != null)
            {
                r += buff23.var2;
            }
            if (buff33 != null)
            {
                if (from.life / (from.maxLife + from.buff7.u.maxLife + from.buff8.u.maxLife) <= buff33.var1)
                {
                    r -= buff33.var2;
                }
            }
            if (skill.skillInfo.rangeType == 2)
            {
                r -= buff38;
            }
            if (buff40 != null)
            {
                r -= buff40.var2;
            }
        }
        return r;
    }
    /// <summary>
    /// Uses the player's own life ratio. Type 0 starts from buff50.u.armorall and type 1 from
    /// mrall, so buff50 must be set.
    /// </summary>
    public float GetArmorAdd(int type)
    {
        float r = 0;
        if (type == 0)
        {
            r += buff50.u.armorall;
            if (buff46 != null)
            {
                if (life / (maxLife + buff7.u.maxLife + buff8.u.maxLife) <= buff46.var1)
                {
                    r += buff46.var2;
                }
            }
        }
        if (type == 1)
        {
            r += buff50.u.mrall;
            if (buff49 != null)
            {
                if (life / (maxLife + buff7.u.maxLife + buff8.u.maxLife) <= buff49.var1)
                {
                    r += buff49.var2;
                }
            }

        }
        return r;
    }
    public ArrayList GetBuffEffectByType(int sbetype)
    {
        // Returns a new list each call, which is empty when no buff has this type.
        ArrayList myList = new ArrayList();
        foreach (var v in buffs)
        {
            if (v.Value.type == sbetype)
            {
                myList.Add(v.Value);
            }
        }
        return myList;
    }
    void OnDestroy()
    {
        // Listeners are removed first so no event reaches a player that is being torn down.
        StopAllCoroutines();
        UIEventCenter.RemoveEventListener("actors_start", setStart);
        UIEventCenter.RemoveEventListener("actors_stop", setStop);
        UIEventCenter.RemoveEventListener("actors_close_mask", setMask);
        UIEventCenter.RemoveEventListener("actors_skill_cast", setCast);

        //Clear all.
        hero = null;
        Npc = null;
        skills.Clear();
        skillBegin.Clear();
        skill4.Clear();
        skill5.Clear();
        skill6.Clear();
        skill7 = null;
        skill8 = null;
        skill24 = null;
        if (buff9 != null)
            buff9.Clear();
        secondSkills.Clear();
        activeSkill = null;
        clearMountPoint();
        // Each buff's effect and bone effects are handed back to dataCache, and its actor is
        // destroyed, before buffs is cleared. Clearing first would lose those references.
        foreach (var v in buffs)
        {
            if (v.Value.effect != null)
            {
                dataCache.Instance.DestroyFightObj(v.Value.effect);
                v.Value.effect = null;
            }
            foreach (boneEffect tmp in v.Value.bEffect)
            {

                if (tmp.go != null)
                {
                    dataCache.Instance.DestroyFightObj(tmp.go.gameObject);
                    tmp.go = null;
                }
            }
            v.Value.bEffect.Clear();
            if (v.Value.actor != null)
            {
                GameObject.Destroy(v.Value.actor);
                v.Value.actor = null;
            }

        }
        buffs.Clear();
        tmpGo = null;


        buff14 = null;


        buff7 = null;
        buff8 = null;

        mainCam = null;
        this.UICamera = null;
        if (blood_Bar != null)
        {
            blood_Bar.Destory();
            blood_Bar = null;
        }

        if (powerFont != null)
        {
            powerFont.Destory();
            powerFont = null;
        }
        terrain = null;
        m = null;
        UItx = null;
        slaveCam = null;
        if (shadow != null)
        {
            shadow.Destroy();
        }
        shadow = null;
        if (skeAni != null)
        {
            GameObject.Destroy(skeAni);
            skeAni = null;
        }
        myBezier = null;

        buff13Effect = null;
        buff20 = null;
        buff21 = null;
        buff22 = null;
        buff23 = null;
        buff24 = null;
        buff25 = null;
        buff26 = null;
        buff27 = null;
        buff28 = 0.0f;
        buff29 = null;
        buff30 = null;
        buff32 = null;
        buff33 = null;
        buff34 = null;
        buff35 = null;
        buff36 = 0.0f;
        buff37 = 0.0f;
        buff38 = 0.0f;
        buff39 = null;
        buff40 = null;
        buff41 = 0.0f;
        buff42 = 0.0f;
        buff43 = 0.0f;
        buff44 = 0.0f;
        buff45 = false;
        buff46 = null;
        buff47 = null;
        buff48 = null;
        buff49 = null;
        buff50 = null;
    }
}
