/*
 * A formation slot shows one hero as an icon plus a star row, and hides both when the slot holds
 * no UserHeroData.
 */
using UnityEngine;

public class ChaosgvgHeroRender : UITemplate
{
    private UIHeroIcon heroIcon;
    private UIHeroStar herostar;

    public ChaosgvgHeroRender()
    {

    }

    protected override void Initialite()
    {
        base.Initialite();

        Transform tran = this.transform;
        heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon", tran).GetComponent<UIHeroIcon>();
        herostar = ObjectUtil.Find<UIHeroStar>("herostar", tran).GetComponent<UIHeroStar>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        UserHeroData herodata = data as UserHeroData;

        // Both parts are hidden first, so an empty slot in a reused cell never keeps the previous
        // hero.
        heroIcon.gameObject.SetActive(false);
        herostar.gameObject.SetActive(false);
        if (herodata != null)
        {
            heroIcon.gameObject.SetActive(true);
            herostar.gameObject.SetActive(true);

            heroIcon.setData(herodata);
            herostar.Set(herodata.star, herodata.star);
        }
    }
}
