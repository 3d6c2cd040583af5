/*
 * A tower whose HP lives in the shared summoner data and is capped by challenge NPC data. Each
 * kael_data_change event re-reads the stored HP, clamps it to the cap and updates the blood bar.
 * Minus only lowers the HP shown here; KaelSceneUI writes the result back with AddTower. A tower
 * with a stored HP of 0 or less destroys itself.
 */
using UnityEngine;

public class KaelTower : KaelBase
{
    ChallengeNpcInfoData towerData;
    float hp = 0;
    public UISlider bloodBar;
    public UISprite icon;

    public UserSummonerRiftData userData
    {
        get
        {
            return Profile.Instance.userSummoner;
        }
    }

    public ChallengeNpcInfoData TowerData
    {
        get
        {
            if (towerData == null)
            {
                if (isUser)
                {
                    // The cap is read once and cached. The player's tower uses the first entry of
                    // NPC wave 3, and the opponent's uses wave 7.
                    var wS5 = KaelSceneUI.profile.GetChallenge().GetChallengeNPCWave(3);
                    towerData = wS5[0];
                }
                else
                {
                    var wS5b = KaelSceneUI.profile.GetChallenge().GetChallengeNPCWave(7);
                    towerData = wS5b[0];
                }
            }
            return towerData;
        }
    }

    public float HP
    {
        get
        {
            return hp;
        }
    }

    protected override void Initialite()
    {
        base.Initialite();

        bloodBar = ObjectUtil.Find<UISlider>("BloodBar", transform);
        icon = ObjectUtil.Find<UISprite>("Icon", transform);

        UIEventCenter.AddEventListener("kael_data_change", OnDataChange);

        // A tower already recorded as destroyed removes itself at startup.
        if (userData.GetTowerHP(type, isUser) <= 0)
        {
            Destroy(gameObject);
        }
        else
        {
            // The root object gets a collider matching the icon's trigger, size and centre.
            BoxCollider boxOld = icon.GetComponent<BoxCollider>();
            gameObject.AddComponent<BoxCollider>();
            BoxCollider box = gameObject.GetComponent<BoxCollider>();
            box.isTrigger = boxOld.isTrigger;
            box.center = boxOld.center;
            box.size = boxOld.size;
        }
    }

    protected override void Terminate()
    {
        base.Terminate();
        UIEventCenter.RemoveEventListener("kael_data_change", OnDataChange);
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        if (userData.GetTowerHP(type, isUser) <= 0)
        {
            Destroy(gameObject);
            return;
        }
        // Stored HP above the cap is clamped and saved back. For example, a stored 1200 with a cap
        // of 1000 becomes 1000.
        if (userData.GetTowerHP(type, isUser) > TowerData.hp)
        {
            hp = TowerData.hp;
            userData.AddTower(type, TowerData.hp, isUser);
        }
        else
        {
            hp = userData.GetTowerHP(type, isUser);
        }
        Util.SetSliderBar(bloodBar, hp / TowerData.hp);
    }

    public void Minus(float num)
    {
        float old = hp;
        float val = old - num;
        // HP is clamped at 0, and the bar shows the fraction of the cap left.
        val = val < 0 ? 0 : val;

        hp = val;
        Util.SetSliderBar(bloodBar, val / TowerData.hp);

        // The damage appears as whole-number floating text over the icon.
        RunningTipMgr.showFrom("-" + ((int)num).ToString(), icon.gameObject, 3);
    }

}
