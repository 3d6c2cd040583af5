/*
 * Draws one fighter's card in the battle HUD: a health bar, an energy bar, the hero icon and
 * stars, a low-health warning sprite and full-energy particle effects. Initialite looks up the
 * child widgets and hides the overlays, and OnDataChange stores the player object that every later
 * step reads. LateUpdate polls that object every 16th frame. When power or life differs from the
 * value recorded by the tween completion handlers, it starts a 0.3-second iTween value tween. It
 * also switches the darkened, warning and full-energy states. The button stays disabled unless
 * energy has reached MAX_ENERGY, the unit is alive and the shared fightUI instance allows input.
 */
using System;
using UnityEngine;

public class FightRender : UIZoomButton
{
    /// <summary>
    /// Energy threshold for using the skill. It is compared with info.power directly, not with
    /// maxPowwer.
    /// </summary>
    public static int MAX_ENERGY = 1000;
    
    public UISprite bloodBar;
    public UISprite engergyBar;
    public UIHeroIcon heroIcon;
    public UIHeroStar herostar;
    /// <summary>
    /// Holds the energy-full state from the last poll. setPowerFull watches for a change from false
    /// to true so that playGuide runs once per transition.
    /// </summary>
    public bool isFull = false;
    private UISprite yellowSpt;
    private spriteAphla redSpt;
    private spriteAphla powerSpt;
    private player info;
    protected override void Initialite()
    {
        base.Initialite();
        heroIcon = ObjectUtil.Find("heroIcon", transform).GetComponent<UIHeroIcon>();
        herostar = ObjectUtil.Find("heroStar1", transform).GetComponent<UIHeroStar>();
        bloodBar = ObjectUtil.Find("xue", transform).GetComponent<UISprite>();
        engergyBar = ObjectUtil.Find("lan", transform).GetComponent<UISprite>();
        yellowSpt = ObjectUtil.Find("jineng", transform).GetComponent<UISprite>();
        redSpt = ObjectUtil.Find("dieSpt", transform).GetComponent<spriteAphla>();
        powerSpt = ObjectUtil.Find("powerSpt", transform).GetComponent<spriteAphla>();
        redSpt.gameObject.SetActive(false);
        powerSpt.gameObject.SetActive(false);
        yellowSpt.gameObject.SetActive(false);
        // The energy bar starts empty, so the first tween from updateUIpower grows from zero.
        engergyBar.fillAmount = 0;
    }
    protected override void OnDataChange(object pro)
    {
        info = pro as player;
        heroIcon.setData(info.hero);
        // Both star arguments get the same value.
        herostar.Set(info.hero.star, info.hero.star);
    }
    /// <summary>
    /// Power value recorded when the last energy tween completed. Until a tween completes, each
    /// poll that sees a different power starts another tween from the bar's current fill.
    /// </summary>
    float oldenergyValue =0;
    private void OnUpdateBloodTween(float value)
    {
        bloodBar.fillAmount = value;
    }
    private void OnUpdateTween(float value)
    {
        engergyBar.fillAmount = value;
    }

    public void updateUIpower()
    {
        // The target is clamped to 1, so power above maxPowwer still shows a full bar. For
        // example, power 500 with maxPowwer 1000 tweens toward 0.5.
        iTween.ValueTo(gameObject, iTween.Hash("from", engergyBar.fillAmount, "to", Mathf.Min(1, info.power / info.maxPowwer), "time", 0.3f, "onupdate", "OnUpdateTween", "oncomplete", new System.Action(completeHandler)));
    }
    public void updateUIlife()
    {
        // Unlike the energy tween, this target is not clamped.
        iTween.ValueTo(gameObject, iTween.Hash("from", bloodBar.fillAmount, "to", info.life / info.maxLife, "time", 0.3f, "onupdate", "OnUpdateBloodTween", "oncomplete", new System.Action(completeHandler2)));
    }
    /// <summary>
    /// Runs when the energy tween ends. It records power so LateUpdate stops starting new tweens,
    /// and it snaps the fill to the exact target.
    /// </summary>
    private void completeHandler()
    {
        oldenergyValue = info.power;
        engergyBar.fillAmount = Mathf.Min(1, info.power / info.maxPowwer);
    }
    private void completeHandler2()
    {
        oldbloodValue = info.life;
        bloodBar.fillAmount = info.life / info.maxLife;
    }
    float oldbloodValue = 0;
    /// <summary>
    /// True while the icon is darkened, so that revival removes the darkening only once.
    /// </summary>
    bool diedFlag = false;
    ParticlesControl powerEffect1;
    ParticlesControl powerEffect2;

    /// <summary>
    /// Returns false if any of the three buff flags is set or if status is 4, 6 or 8, and true
    /// otherwise.
    /// </summary>
    public bool CanClickSkill()
    {
        if (info.buff1 || info.buff45 || info.buff5 || info.status == 4 || info.status == 8 || info.status == 6)
            return false;
        return true;
    }

    public void resetDarkState()
    {
        // Setting the flag makes the next poll with positive life remove the darkening from the
        // icon.
        diedFlag = true;
    }
    int timesnum = 0;
    private void LateUpdate()
    {
        if (info == null)
            return;

        // The counter resets after passing 15, so the body below runs once every 16 frames.
        timesnum++; 
        if (timesnum > 15)
        {
            timesnum = 0;
            if (oldenergyValue != info.power)
                updateUIpower();
            if (oldbloodValue != info.life)
                updateUIlife();

            // On death, the warning is hidden, the icon is darkened and both bars are set straight
            // to zero without a tween.
            if (info.life <= 0)
            {
                redSpt.gameObject.SetActive(false);
                Function.SetDarkAll(heroIcon.gameObject, true);
                diedFlag = true;
                if (bloodBar.fillAmount != 0)
                    bloodBar.fillAmount = 0;
                if (engergyBar.fillAmount != 0)
                    engergyBar.fillAmount = 0;
            }
            else if (diedFlag == true)
            {
                Function.SetDarkAll(heroIcon.gameObject, false);
                diedFlag = false;
            }
            // The warning shows when life is below 20% of maxLife and above zero. For example,
            // 150/1000 = 0.15 shows it, and 0 hides it. getStatus stops the warning from
            // restarting on every poll.
            if (info.life / info.maxLife < 0.2f && info.life > 0)
            {
                if (!redSpt.getStatus())
                {
                    redSpt.gameObject.SetActive(true);
                    redSpt.setStart();
                }
            }
            else if (redSpt.getStatus())
            {
                redSpt.gameObject.SetActive(false);
                redSpt.setStop();
            }

            // Effects are created only when they are missing or inactive, so the same ones are
            // reused across polls. The hand tip is shown again on every poll while these
            // conditions hold.
            if (info.power >= MAX_ENERGY && CanClickSkill() && info.life > 0 && fightUI.instance.disabletime <= 0)
            {
                if (powerEffect1 == null || !powerEffect1.gameObject.activeSelf)
                    powerEffect1 = Function.ParticleshowAlways("UI_zhandounengliangman_beijing", heroIcon.iconImg.gameObject, powerEffect1, true, -1, "UI");
                if (powerEffect2 == null || !powerEffect2.gameObject.activeSelf)
                    powerEffect2 = Function.ParticleshowAlways("UI_zhandounengliangman_biaomian", heroIcon.iconImg.gameObject, powerEffect2, true, 3, "UI");
                setPowerFull(true);
                fightUI.instance.ShowHandTip(gameObject);
            }
            else
            {
                 transform.localScale = Vector3.one;
                if (powerEffect1 != null && powerEffect1.gameObject.activeSelf)
                    powerEffect1.gameObject.SetActive(false);
                if (powerEffect2 != null && powerEffect2.gameObject.activeSelf)
                    powerEffect2.gameObject.SetActive(false);
                setPowerFull(false);
            }

            // autoFlag also disables the button, even though the full-energy effects may still be
            // showing.
            disabled = (info.power < MAX_ENERGY || info.life <= 0 || fightUI.instance.disabletime > 0 || fightUI.instance.autoFlag);
        }
    }
    void OnClick()
    {
        // While the full-energy conditions still hold, the next poll shows the tip again.
        fightUI.instance.HideHandTip(gameObject);
    }
    protected override void OnCellDestroyed()
    {
        // The effects are destroyed before the references are cleared and before the base cleanup
        // runs.
        if (powerEffect1 && powerEffect1 != null)
        {
            GameObject.Destroy(powerEffect1);
            powerEffect1 = null;
        }
        if (powerEffect2 && powerEffect2 != null)
        {
            GameObject.Destroy(powerEffect2);
            powerEffect2 = null;
        }
        bloodBar = null;
        engergyBar = null;
        heroIcon = null;
        herostar = null;
        yellowSpt = null;
        redSpt = null;
        powerSpt = null;
        info = null;
        base.OnCellDestroyed();
    }
    /// <summary>
    /// playGuide is called only on a change from not full to full.
    /// </summary>
    void setPowerFull(bool isfull)
    {
        if (isFull == false)
        {
            if (isfull == true)
            {
                isFull = isfull;
                playGuide();
            }
        }
        isFull = isfull;
    }

    public void playGuide()
    {
        // Guide 1212 starts only when the user's newstep is 1211.
        if (Profile.Instance.userExtend.newstep == 1211)
        {
            GuideManager.StartGuide(1212);
        }
    }
}
