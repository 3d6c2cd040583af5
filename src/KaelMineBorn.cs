/*
 * The user's spawn point on one lane. Create gathers chosen heroes into one pending unit, up to
 * five, and Update releases it after a 5 s countdown. CreateSavedKael rebuilds units listed in
 * userSummoner.dieHeroesList for this lane whose cooldown is over. The static group counter is
 * shared with KaelEnemyBorn, so each new unit from either spawn takes the next number.
 */
using System.Collections.Generic;
using UnityEngine;

public class KaelMineBorn : KaelBase
{
    private const float BORN_INTERVAL = 5;

    public static int group = 0;
    
    /// <summary>
    /// Number of heroes in the pending unit; reset to 0 when it is released.
    /// </summary>
    private int num = 0;
    private float bornSeg = 0;
    private Kael kael;

    public int GetKaelNum()
    {
        return num;
    }

    public bool Create(UserHeroData data)
    {
        // A sixth hero is refused with a tip, and Create returns false.
        if (num >= 5)
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("kaelTip4"));
            return false;
        }
        // The first hero creates the unit and restarts the countdown; later heroes join it as
        // members.
        if (kael == null)
        {
            kael = KaelPrefabInitializtion.LoadKaelUnit();
            kael.Init(group, type, isUser, data.id);

            kael.time.transform.localScale = Vector3.one;

            group++;
            bornSeg = 0;
        }
        else
        {
            kael.AddBrother(data.id);
        }
        num++;
        return true;
    }

    public void CreateSavedKael()
    {
        Dictionary<int, Kael> dic = new Dictionary<int, Kael>();
        foreach (KeyValuePair<int, SavedKealHeroData> kv in Profile.Instance.userSummoner.dieHeroesList)
        {
            if (kv.Value.type == type && kv.Value.deadCDTime <= 0)
            {
                // Saved heroes that share a group number are merged into one unit, each member
                // keeping its saved HP.
                if (dic.ContainsKey(kv.Value.group))
                {
                    dic[kv.Value.group].AddBrother(kv.Value.heroId);
                    dic[kv.Value.group].kData.AddHP(kv.Value.heroId, kv.Value.heroHP);
                }
                else
                {
                    Kael kael = KaelPrefabInitializtion.LoadKaelUnit();
                    kael.Init(kv.Value.group, kv.Value.type, isUser, kv.Value.heroId);

                    kael.time.transform.localScale = Vector3.one;

                    kael.kData.posIndex = kv.Value.posIndex;
                    kael.kData.savedPosition = kv.Value.heroPos;
                    kael.kData.AddHP(kv.Value.heroId, kv.Value.heroHP);
                    // group is raised to the highest restored group, then incremented after the
                    // loop so new units do not reuse it. For example, saved groups 4 and 7 with
                    // group 5 end with group at 8.
                    group = kv.Value.group <= group ? group : kv.Value.group;
                    dic.Add(kv.Value.group, kael);
                    // Called again after posIndex and savedPosition are filled in, because Init
                    // already ran SetData with the defaults.
                    kael.SetData();
                    kael.SetOut();
                }
            }
        }
        dic.Clear();
        group++;
    }

    void Update()
    {
        if (KaelSceneUI.Instance == null || !KaelSceneUI.Instance.IsStart || !KaelSceneUI.Instance.Initialized)
        {
            return;
        }

        bornSeg += Time.deltaTime;
        // Counts up every started frame, including when nothing is pending.
        if (bornSeg >= BORN_INTERVAL)
        {
            if (kael != null)
            {
                kael.time.text = string.Empty;
            }
            SetOut();
            bornSeg = 0;
        }
        else if (kael != null)
        {
            // The label rounds up; bornSeg 1.3 gives (int)3.7 + 1 = 4.
            kael.time.text = ((int)(BORN_INTERVAL - bornSeg) + 1).ToString();
        }
    }

    /// <summary>
    /// Releases only when heroes are pending, then forgets the unit so the next Create starts a new
    /// one.
    /// </summary>
    private void SetOut()
    {
        if (num > 0)
        {
            kael.SetOut();
            num = 0;
            kael = null;
        }
    }
}
