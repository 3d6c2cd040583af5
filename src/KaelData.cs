/*
 * State of one group of units moving together on a lane: group number, lane type, side, track
 * index and saved position. It also holds the ids of the member heroes (user) or NPCs (enemy),
 * with each member's HP. InitLife fills life from the members' maximum HP and records each member
 * in brotherHPs. Restore code also writes brotherHPs through AddHP, and GetBrotherHP reads it back
 * with fallbacks.
 */
using System.Collections.Generic;
using UnityEngine;

public class KaelData
{
    public int group;
    public int type;
    public bool isUser;
    public int posIndex;
    /// <summary>
    /// -999 means life has not been set; the Life getter reports negatives as 0, and InitLife
    /// refills whenever life is at or below 0.
    /// </summary>
    public float life = -999;
    /// <summary>
    /// Vector3.zero means no saved spot, so KaelMove starts the unit at tracks[posIndex].
    /// </summary>
    public Vector3 savedPosition = Vector3.zero;
    //多人集结
    private UserHeroData heroData;
    public List<int> brotherIds = new List<int>();
    private Dictionary<int, float> brotherHPs = new Dictionary<int, float>();
    
    //npc数据
    private ChallengeNpcInfoData npcData;

    public KaelData(){}
    public KaelData(int group, int type, bool isUser)
    {
        this.group = group;
        this.type = type;
        this.isUser = isUser;
    }

    /// <summary>
    /// HeroData, NpcData and Icon use the first member and cache the lookup, so brotherIds needs at
    /// least one id first.
    /// </summary>
    public UserHeroData HeroData
    {
        get
        {
            if (heroData == null)
            {
                heroData = Profile.Instance.userHero.Find(hero => hero.id == brotherIds[0]);
            }
            return heroData;
        }
    }

    public ChallengeNpcInfoData NpcData
    {
        get
        {
            if (npcData == null)
            {
                npcData = StaticData.Instance.getNpcDataById(brotherIds[0]);
            }
            return npcData;
        }
    }

    public string Icon
    {
        get
        {
            return isUser ? HeroData.GetheroInfo().icon : NpcData.icon;
        }
    }

    public float Life
    {
        get
        {
            return life < 0 ? 0 : life;
        }
        set
        {
            life = value;
        }
    }

    public void AddBrother(int id)
    {
        brotherIds.Add(id);
    }

    /// <summary>
    /// Keeps any positive life; only zero or negative life is replaced by the members' total.
    /// </summary>
    public void InitLife()
    {
        if (life <= 0)
        {
            life = GetMaxLife();
        }
    }

    /// <summary>
    /// Sums member maximum HP and writes each into brotherHPs, replacing earlier values; for
    /// example, heroes with hpall 800 and 1200 give 2000. User ids with no matching hero are
    /// skipped, while NPC ids are always looked up.
    /// </summary>
    private float GetMaxLife()
    {
        float life = 0;
        foreach (int id in brotherIds)
        {
            if (isUser)
            {
                UserHeroData heroData = Profile.Instance.userHero.Find(hero => hero.id == id);
                if (heroData != null)
                {
                    life += heroData.hpall;
                    AddHP(id, heroData.hpall);
                }
            }
            else
            {
                ChallengeNpcInfoData npcData = StaticData.Instance.getNpcDataById(id);
                life += npcData.hp;
                AddHP(id, npcData.hp);
            }
        }
        return life;
    }

    public List<UserHeroData> GetHeros()
    {
        List<UserHeroData> list = new List<UserHeroData>();
        foreach (int id in brotherIds)
        {
            UserHeroData hero = Profile.Instance.userHero.Find(her => her.id == id);
            if (hero != null)
            {
                list.Add(hero);
            }
        }
        return list;
    }

    public bool Contains(int heroId)
    {
        foreach (int id in brotherIds)
        {
            if (id == heroId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Inserts or overwrites the member's HP.
    /// </summary>
    public void AddHP(int brotherId, float hp)
    {
        if (brotherHPs.ContainsKey(brotherId))
        {
            brotherHPs[brotherId] = hp;
        }
        else
        {
            brotherHPs.Add(brotherId, hp);
        }
    }

    /// <summary>
    /// Does nothing when the member has no entry.
    /// </summary>
    public void RemoveHP(int brotherId)
    {
        if (brotherHPs.ContainsKey(brotherId))
        {
            brotherHPs.Remove(brotherId);
        }
    }

    public float GetBrotherHP(int brotherId)
    {
        if (brotherHPs.ContainsKey(brotherId))
        {
            return brotherHPs[brotherId];
        }
        else
        {
            // With no recorded HP, a user member falls back to its hero's hpall, or 1 if the hero
            // is not found. An NPC falls back to its static hp.
            if (isUser)
            {
                UserHeroData hero = Profile.Instance.userHero.Find(her => her.id == brotherId);
                if (hero != null)
                {
                    return hero.hpall;
                }
                return 1;
            }
            else
            {
                return StaticData.Instance.getNpcDataById(brotherId).hp;
            }
        }
    }
}
