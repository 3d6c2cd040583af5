/*
 * A hero button in the lane-battle list showing icon, stars and level, plus a countdown when the
 * hero is on a death cooldown. The remaining seconds come from
 * Profile.Instance.userSummoner.GetHeroLefTime. Refresh marks the hero on every data change, and
 * FixedUpdate updates the fill and label until the time runs out.
 */
using UnityEngine;

public class KaelHeroListRender : UIZoomButton
{
    private UIHeroIcon HeroIcon;
    private UIHeroStar star;
    private UISprite chooseSpt;
    private UserHeroData hero;

    /// <summary>
    /// Needs both the flag and positive remaining time, so it turns false as soon as time runs out,
    /// even before FixedUpdate clears the flag.
    /// </summary>
    public bool IsDead
    {
        get
        {
            int num = Profile.Instance.userSummoner.GetHeroLefTime(hero.id);
            return isDead && num > 0;
        }
    }

    /// <summary>
    /// 是否被标识为死亡
    /// </summary>
    private bool isDead;

    private UILabel timeTxt;
    private UILabel level;

    protected override void Initialite()
    {
        base.Initialite();
        Transform _trans = base.transform;
        HeroIcon = ObjectUtil.Find<UIHeroIcon>("HeroIcon", _trans).GetComponent<UIHeroIcon>();
        star = ObjectUtil.Find<UIHeroStar>("star",_trans).GetComponent<UIHeroStar>();
        chooseSpt = ObjectUtil.Find<UISprite>("chooseSpt", _trans).GetComponent<UISprite>();
        chooseSpt.gameObject.SetActive(false);

        timeTxt = ObjectUtil.Find<UILabel>("time", _trans).GetComponent<UILabel>();
        level = ObjectUtil.Find<UILabel>("level",_trans).GetComponent<UILabel>();
        timeTxt.gameObject.SetActive(false);
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        hero = data as UserHeroData;
        if (hero == null)
        {
            return;
        }

        Refresh();
    }

    private void Refresh()
    {
        HeroIcon.setData(hero);
        star.Set(hero.star,hero.star);
        level.text = hero.level.ToString();
        int lefTime = Profile.Instance.userSummoner.GetHeroLefTime(hero.id);
        if (lefTime > 0)
        {
            ShowDead(true);
        }
        else
        {
            ShowDead(false);
        }
    }

    private void ShowDead(bool status)
    {
        chooseSpt.gameObject.SetActive(status);
        timeTxt.gameObject.SetActive(status);
        isDead = status;
    }

    public UserHeroData GetData()
    {
        return hero;
    }

    void FixedUpdate()
    {
        // Polls only after the battle has started and while the hero is marked dead.
        if (!KaelSceneUI.Instance.IsStart || !isDead)
        {
            return;
        }

        if (Profile.Instance.userSummoner.GetHeroLefTime(hero.id) <= 0)
        {
            ShowDead(false);
        }
        else
        {
            int leftTime = Profile.Instance.userSummoner.GetHeroLefTime(hero.id);
            // The fill is based on a 30 s cooldown; 15 s left gives 0.5.
            chooseSpt.fillAmount = leftTime / 30f;
            timeTxt.text = leftTime.ToString();
        }
    }
}
