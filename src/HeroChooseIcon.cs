/*
 * Shows one slot of the formation row being edited. An empty slot shows either a lock with the
 * level needed or a question mark. A filled slot shows the hero's icon, level and stars. Clicking
 * a filled slot asks HeroChooseUI.instance to take that hero out.
 */
using UnityEngine;

public class HeroChooseIcon : UIZoomButton {

	private UILabel level;
	private UIHeroStar star;
	private UIHeroIcon heroIcon;
	private UserHeroData profile;
	public UISprite lockSpt;
	private UISprite ask;
	private UILabel limitLevelTxt;
	
	private UIEventListener btnListener;
	public UISprite showbg;

	protected override void  Initialite ()
	{
		base.Initialite ();
		Transform heroItems = transform;	
		limitLevelTxt = ObjectUtil.Find<UILabel>("limitLevelTxt",heroItems).GetComponent<UILabel>();
		heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon",heroItems).GetComponent<UIHeroIcon>();
		level = ObjectUtil.Find<UILabel>("Level",heroItems).GetComponent<UILabel>();
		star = ObjectUtil.Find<UIHeroStar>("Star",heroItems).GetComponent<UIHeroStar>();
		lockSpt = ObjectUtil.Find<UISprite>("lockSpt",heroItems).GetComponent<UISprite>();
		ask = ObjectUtil.Find<UISprite>("ask",heroItems).GetComponent<UISprite>();
		showbg = ObjectUtil.Find<UISprite>("showbg",heroItems).GetComponent<UISprite>();
		btnListener = UIEventListener.Get(gameObject);
		btnListener.onClick = ButtonClickHandler;
	}

	/// <summary>
	/// Empty slots have no profile, so clicks on them do nothing.
	/// </summary>
	protected override void  ButtonClickHandler (GameObject go)
	{
		if(profile != null)
		{
			HeroChooseUI.instance.DownContentClick(profile);
		}
	}
	
	protected override void  OnDataChange (object data)
	{
		// Cleared first so a filled or open slot never keeps an old required-level text.
		limitLevelTxt.text = string.Empty;
		profile = data as UserHeroData;
		if(data == null)
		{
			// A slot is locked once the formation already holds as many heroes as getFormationNum
			// allows. For example, with 3 heroes chosen and a limit of 3, each empty slot shows
			// the lock and "Lv." plus heroNumLevelInv + 1.
			if(HeroChooseUI.instance.changeFormation.Getheros.Count >= Profile.Instance.user.getFormationNum())
			{	
				lockSpt.gameObject.SetActive(true);
				limitLevelTxt.text = "Lv." + (Profile.Instance.user.heroNumLevelInv + 1);
			}
			else
			{
				lockSpt.gameObject.SetActive(false);
			}
			// The question mark shows only when the lock is hidden, so each empty slot shows
			// exactly one of the two.
			ask.gameObject.SetActive(!lockSpt.gameObject.activeSelf);
			heroIcon.gameObject.SetActive(false);
			level.gameObject.SetActive(false);
			star.gameObject.SetActive(false);
		}
		else
		{
			lockSpt.gameObject.SetActive(false);
			ask.gameObject.SetActive(false);
			heroIcon.gameObject.SetActive(true);
			level.gameObject.SetActive(true);
			star.gameObject.SetActive(true);
			heroIcon.setData(profile);
			level.text = "Lv."+profile.level.ToString();
			star.Set(profile.star,profile.star);
		}
	}
}
