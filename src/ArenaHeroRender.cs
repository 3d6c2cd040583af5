/*
 * Renders one hero cell in a list. Initialite finds the icon, star and level widgets under this
 * transform, and each data change that carries a UserHeroData redraws them through refresh.
 */
using UnityEngine;

public class ArenaHeroRender : UITemplate
{
	private UIHeroIcon heroIcon;
	private UIHeroStar starIcon;
	private UILabel lvTxt;
	private UserHeroData profile;
	
    protected override void Initialite()
    {
        base.Initialite();

		Transform trans = transform;
		heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon", trans).GetComponent<UIHeroIcon>();
		starIcon = ObjectUtil.Find<UIHeroStar>("starIcon", trans).GetComponent<UIHeroStar>();
		lvTxt = ObjectUtil.Find<UILabel>("lvTxt", trans).GetComponent<UILabel>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        profile = data as UserHeroData;
        // Data of any other type, or null, leaves the previous display unchanged.
        if (profile != null)
        {
            refresh();
        }
    }

	private void refresh()
	{
		heroIcon.setData(profile);
		// The same star value is passed as both arguments.
		starIcon.Set(profile.star, profile.star);
		lvTxt.text = "Lv." + profile.level;
	}
}
