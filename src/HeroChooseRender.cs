/*
 * Draws one hero in the selectable list and forwards clicks to
 * HeroChooseUI.instance.UpContentClick. Each data change redraws the icon, level, name and stars,
 * and marks heroes already in the formation being edited. Depending on
 * HeroChooseUI.instance.formationType, it also shows hp and energy bars or a blocking dieTxt
 * label. A click is ignored while the chosen mark or that label is showing.
 */
using UnityEngine;

public class HeroChooseRender : UIZoomButton {

	private UIHeroIcon HeroIcon;
	private UIHeroStar Stars;
	private UISprite chooseSpt;
	private UILabel Level;

	private Transform barSpt;
	private UISlider energyBar;
	private UISlider bloodBar;
	private UILabel dieTxt;

	private UserHeroData profile;
	
	private UIEventListener btnListener;
	private UILabel nameTxt;
	
	protected override void  Initialite ()
	{
		base.Initialite ();
		Transform content = transform;		
		HeroIcon = ObjectUtil.Find<UIHeroIcon>("HeroIcon",content).GetComponent<UIHeroIcon>();
		Stars = ObjectUtil.Find<UIHeroStar>("Stars",content).GetComponent<UIHeroStar>();
		chooseSpt = ObjectUtil.Find<UISprite>("chooseSpt",content).GetComponent<UISprite>();
		Level = ObjectUtil.Find<UILabel>("Level",content).GetComponent<UILabel>();
		
		barSpt = ObjectUtil.Find<Transform>("barSpt",content).GetComponent<Transform>();
		energyBar = ObjectUtil.Find<UISlider>("barSpt/energyBar",content).GetComponent<UISlider>();
		bloodBar = ObjectUtil.Find<UISlider>("barSpt/bloodBar",content).GetComponent<UISlider>();
		dieTxt = ObjectUtil.Find<UILabel>("dieTxt",content).GetComponent<UILabel>();
		
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt",content).GetComponent<UILabel>();
		
		// Bars and label start hidden; refresh turns them on only for the formation types that use
		// them.
		barSpt.gameObject.SetActive(false);
		dieTxt.gameObject.SetActive(false);
		dieTxt.text = Localization.Get("journeydie");

		btnListener = UIEventListener.Get(gameObject);
		btnListener.onClick = ButtonClickHandler;
	}

	protected override void  ButtonClickHandler (GameObject go)
	{
		// Heroes already chosen, or flagged by dieTxt, cannot be added again.
		if (chooseSpt.gameObject.activeSelf == false && dieTxt.gameObject.activeSelf==false) 
		{
			HeroChooseUI.instance.UpContentClick(go,profile);
		}
	}
	
	protected override void  OnDataChange (object data)
	{
		base.OnDataChange (data);
		profile = data as UserHeroData;
		// Null data leaves the previous display as it was.
		if(profile != null)
		{
			refresh();
		}
	}

	private void refresh()
	{
		HeroIcon.setData(profile);
		Level.text = string.Empty + profile.level.ToString();
		nameTxt.text = profile.GetheroInfo().name;
		UserFormationData changeFormation = HeroChooseUI.instance.changeFormation;
		if(changeFormation!=null)
			chooseSpt.gameObject.SetActive(changeFormation.HasHero(profile.id));
		else	
			chooseSpt.gameObject.SetActive(false);
		bool isHuarongdao = HeroChooseUI.instance.formationType == UserFormationDataBase.TYPE_HUARONGDAO;
		if(isHuarongdao)
		{
			barSpt.gameObject.SetActive(true);
			// A huarongdaoHp of 99999999 or more fills the bar. Otherwise the value is hp over
			// hpall clamped to 0..1, so 500 of 2000 gives 0.25.
			bloodBar.value = profile.huarongdaoHp<99999999?Mathf.Clamp01(profile.huarongdaoHp/(float)profile.hpall):1;
			// Energy is read on a 0..1000 scale, so 400 gives 0.4.
			energyBar.value = Mathf.Clamp01(profile.huarongdaoEnergy/1000f);
			// A hero with no hp left gets dieTxt, which also blocks clicks on it.
			if(profile.huarongdaoHp>0)
			{
				dieTxt.gameObject.SetActive(false);
			}
			else
			{
				dieTxt.gameObject.SetActive(true);
			}
		}
		bool isMine = HeroChooseUI.instance.formationType == UserFormationDataBase.TYPE_MINE;
		if(isMine)
		{
			// In this mode dieTxt is reused with the mineUsed text, so heroes that isHavedMineHero
			// reports cannot be clicked in.
			if(Profile.Instance.isHavedMineHero(profile.id))
			{
				dieTxt.gameObject.SetActive(true);
				dieTxt.text = Localization.Get("mineUsed");
			}
			else
			{
				dieTxt.gameObject.SetActive(false);
			}
		}
		Stars.Set(profile.star,profile.star);
	}
}
