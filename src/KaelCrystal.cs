/*
 * One side's crystal. Its maximum HP is the first NPC of the crystal wave: KAEL_CRYSTAL for the
 * user, KAEL_ENEMY_CRYSTAL for the enemy. Its current HP is the tower record in
 * Profile.Instance.userSummoner. Every "kael_data_change" event reloads the HP and blood bar,
 * while Minus lowers the local HP and floats the damage number.
 */
using System.Collections.Generic;
using UnityEngine;

public class KaelCrystal : KaelBase
{
    private ChallengeNpcInfoData crystalData;

    private float hp;
    private UISlider bloodBar;
    private UISprite icon;

    public ChallengeNpcInfoData CrystalData
    {
        get
        {
            // Loaded once and cached; list[0] needs the wave to have at least one entry.
            if (crystalData == null)
            {
                List<ChallengeNpcInfoData> list = isUser ? KaelSceneUI.profile.GetChallenge().GetChallengeNPCWave(KaelConstant.KAEL_CRYSTAL) : KaelSceneUI.profile.GetChallenge().GetChallengeNPCWave(KaelConstant.KAEL_ENEMY_CRYSTAL);
                crystalData = list[0];
            }
            return crystalData;
        }
    }

    public UserSummonerRiftData userData
    {
        get
        {
            return Profile.Instance.userSummoner;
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
        // Copies the icon's trigger BoxCollider onto the root object so collisions hit the crystal
        // itself; the icon must have a BoxCollider.
        BoxCollider oriCollider = icon.GetComponent<BoxCollider>();
        gameObject.AddComponent<BoxCollider>();
        BoxCollider curCollider = gameObject.GetComponent<BoxCollider>();
        curCollider.isTrigger = oriCollider.isTrigger;
        curCollider.center = oriCollider.center;
        curCollider.size = oriCollider.size;
    }

    protected override void Terminate()
    {
        base.Terminate();
        UIEventCenter.RemoveEventListener("kael_data_change", OnDataChange);
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        // A stored HP above the maximum is clamped and written back. For example, a stored 1500
        // with a maximum of 1000 gives hp 1000 and a record of 1000.
        if (userData.GetTowerHP(KaelConstant.KAEL_CRYSTAL, isUser) > CrystalData.hp)
        {
            hp = CrystalData.hp;
            userData.AddTower(KaelConstant.KAEL_CRYSTAL, CrystalData.hp, isUser);
        }
        else
        {
            hp = userData.GetTowerHP(KaelConstant.KAEL_CRYSTAL, isUser);
        }
        Util.SetSliderBar(bloodBar, hp / CrystalData.hp);
    }

    /// <summary>
    /// Clamps at zero: hp 300 minus 450 gives 0. Only the local hp changes, and the floating text
    /// shows num truncated to an int.
    /// </summary>
    public void Minus(float num)
    {
        float curHP = hp;
        float reValue = curHP - num;
        reValue = reValue < 0 ? 0 : reValue;
        hp = reValue;
        Util.SetSliderBar(bloodBar, reValue / CrystalData.hp);

        RunningTipMgr.showFrom("-" + ((int)num).ToString(), icon.gameObject, 3);
    }

}
