/*
 * Draws one cell of the hero list. Its data is a hero the player does not own (HeroInfoData, with
 * soul progress and exchange), an owned hero (UserHeroData, with star, level, rank, equipment and
 * an upgrade flag), or a marker string: "null1" draws the divider label and "null2" draws a blank
 * cell. Clicking an owned hero opens its details. Clicking an unowned hero with a full soul bar
 * asks to confirm an exchange, and otherwise opens the soul popup. A confirmed exchange passes a
 * price check and then sends RpcHeroexchange.
 */
using UnityEngine;

public class HeroInfoRender : UITemplate
{
	private Transform infoSpt;

	private UIHeroIcon heroImg;

	private UISprite countryIcon;

	private UILabel countryTxt;

	private UILabel nameTxt;

	private Transform numSpt;

	private UILabel numTxt;

	private UISlider numBar;

	private Transform ownSpt;

	private UIGroup equipList;

	private UILabel LvTxt;

	private Transform lineSpt;

	private UILabel lineTxt;

	private UIHeroStar herostar;

	private UILabel herolvTxt;

	private UISprite redFlag;

	private Transform talkObj;

	/// <summary>
	/// Static hero data for both kinds of hero, and null for marker cells. It is public because
	/// HeroInfoPanel.getHeroRenderObject matches cells by its id.
	/// </summary>
	public HeroInfoData profile;

	/// <summary>
	/// Set only for owned heroes; the click handler checks it before profile.
	/// </summary>
	private UserHeroData userhero;

	private UIEventListener btnBuyListener;

	private UILabel canexchangeTxt;

	/// <summary>
	/// Gray state last applied to the icon; SetGray is called only when the state changes.
	/// </summary>
	private bool grayshow;

	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.infoSpt = ObjectUtil.Find<Transform>("infoSpt", transform).GetComponent<Transform>();
		this.heroImg = ObjectUtil.Find<UIHeroIcon>("infoSpt/heroImg", transform).GetComponent<UIHeroIcon>();
		this.countryIcon = ObjectUtil.Find<UISprite>("infoSpt/countryIcon", transform).GetComponent<UISprite>();
		this.countryTxt = ObjectUtil.Find<UILabel>("infoSpt/countryTxt", transform).GetComponent<UILabel>();
		this.nameTxt = ObjectUtil.Find<UILabel>("infoSpt/nameTxt", transform).GetComponent<UILabel>();
		this.numSpt = ObjectUtil.Find<Transform>("infoSpt/numSpt", transform).GetComponent<Transform>();
		this.numTxt = ObjectUtil.Find<UILabel>("infoSpt/numSpt/numTxt", transform).GetComponent<UILabel>();
		this.numBar = ObjectUtil.Find<UISlider>("infoSpt/numSpt/numBar", transform).GetComponent<UISlider>();
		this.ownSpt = ObjectUtil.Find<Transform>("infoSpt/ownSpt", transform).GetComponent<Transform>();
		this.equipList = ObjectUtil.Find<UIGroup>("infoSpt/ownSpt/equipList", transform).GetComponent<UIGroup>();
		this.LvTxt = ObjectUtil.Find<UILabel>("infoSpt/ownSpt/LvTxt", transform).GetComponent<UILabel>();
		this.lineSpt = ObjectUtil.Find<Transform>("lineSpt", transform).GetComponent<Transform>();
		this.lineTxt = ObjectUtil.Find<UILabel>("lineSpt/lineTxt", transform).GetComponent<UILabel>();
		this.herolvTxt = ObjectUtil.Find<UILabel>("infoSpt/ownSpt/herolvTxt", transform).GetComponent<UILabel>();
		this.herostar = ObjectUtil.Find<UIHeroStar>("infoSpt/ownSpt/herostar", transform).GetComponent<UIHeroStar>();
		this.redFlag = ObjectUtil.Find<UISprite>("infoSpt/redFlag", transform).GetComponent<UISprite>();
		this.talkObj = ObjectUtil.Find<Transform>("infoSpt/talkObj", transform).GetComponent<Transform>();
		this.canexchangeTxt = ObjectUtil.Find<UILabel>("infoSpt/numSpt/canexchangeTxt", transform).GetComponent<UILabel>();
		this.equipList.CellRenderName = "HeroInfoequipRender";
		this.canexchangeTxt.text = Localization.Get("heroexchangecardtips");
		this.talkObj.gameObject.SetActive(false);
		// The whole cell is the click target.
		this.btnBuyListener = UIEventListener.Get(base.gameObject);
		this.btnBuyListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (this.userhero != null)
		{
			HeroInfoDescPopup.userprofile = this.userhero;
			UIManager.Open<HeroInfoDescPopup>();
		}
		else if (this.profile != null)
		{
			// Reuses the bar value that OnDataChange left through Util.SetSliderBar. For example,
			// 30 of 30 souls gives 1 and asks to exchange.
			if (this.numBar.value >= 1f)
			{
				UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("heroexchangeask"), this.profile.getHeroStar(0).price), null, null, new PopUpUI.ChooseDelegate(this.getheroAction));
			}
			else
			{
				// The popup reads its target from static fields, so they must be set before Open.
				HeroSoulPopup.star = 0;
				HeroSoulPopup.heroId = this.profile.id;
				UIManager.Open<HeroSoulPopup>();
			}
		}
	}

	private void getheroAction(GameObject go, bool confirm)
	{
		// A declined dialog or a failed price check sends nothing. During the guide, the next hand
		// step is recorded before the request.
		if (confirm && Profile.Instance.CheckPrice(102, 0, this.profile.getHeroStar(0).price, true))
		{
			if (Profile.Instance.userExtend.isInGuide())
			{
				Profile.newHandStep = 2024;
			}
			new RpcHeroexchange(this.profile).GetRequest();
		}
	}

	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(this.data);
		// The same cell receives different data over time, so the hero references, scale, red flag
		// and exchange hint are reset before the new data is applied.
		this.profile = null;
		this.userhero = null;
		base.gameObject.transform.localScale = Vector3.one;
		this.userhero = null;
		bool flag = false;
		string strHv = pro as string;
		this.redFlag.gameObject.SetActive(false);
		this.canexchangeTxt.gameObject.SetActive(false);
		if (strHv == "null1")
		{
			this.infoSpt.gameObject.SetActive(false);
			this.lineTxt.text = Localization.Get("herolinetxt");
			this.lineSpt.gameObject.SetActive(true);
		}
		else if (strHv == "null2")
		{
			this.lineSpt.gameObject.SetActive(false);
			this.infoSpt.gameObject.SetActive(false);
		}
		else
		{
			this.lineSpt.gameObject.SetActive(false);
			this.infoSpt.gameObject.SetActive(true);
			if (this.data is HeroInfoData)
			{
				this.profile = (this.data as HeroInfoData);
				this.numSpt.gameObject.SetActive(true);
				this.ownSpt.gameObject.SetActive(false);
				// This preset value is overwritten by the SetSliderBar call below.
				this.numBar.value = 0.4f;
				int ownNum = Profile.Instance.GetOwnNum(1, this.profile.soul);
				HeroStarInfoData heroStar = this.profile.getHeroStar(0);
				// The label falls back to the bare count when there is no star-0 entry, and the
				// bar is then left empty.
				this.numTxt.text = ((heroStar == null) ? (string.Empty + ownNum) : (ownNum + "/" + heroStar.soulNum));
				Util.SetSliderBar(this.numBar, (heroStar == null) ? 0f : ((float)ownNum / (float)heroStar.soulNum));
				// Unowned heroes get a gray icon.
				flag = true;
				this.redFlag.gameObject.SetActive(this.profile.canExchangeHero());
				// The exchange hint follows the red flag, so both appear only when canExchangeHero
				// is true.
				this.canexchangeTxt.gameObject.SetActive(this.redFlag.gameObject.activeSelf);
			}
			else if (this.data is UserHeroData)
			{
				this.userhero = (this.data as UserHeroData);
				// profile is also filled for owned heroes, so the name and country code below
				// works for both kinds.
				this.profile = this.userhero.GetheroInfo();
				this.numSpt.gameObject.SetActive(false);
				this.ownSpt.gameObject.SetActive(true);
				this.herostar.Set(this.userhero.star, this.userhero.star);
				this.herolvTxt.text = string.Empty + this.userhero.level;
				this.LvTxt.text = this.userhero.getRankNumber();
				this.LvTxt.color = Global.ELEM_COLORS[this.userhero.getRankColor()];
				this.equipList.setData(this.userhero.GetEquipsinfo());
				// The red flag shows when any one of star-up, rank-up, wearable equipment or skill
				// level-up is available.
				this.redFlag.gameObject.SetActive(this.userhero.canStarup() || this.userhero.canRankup() || this.userhero.canShowWear() || this.userhero.canSkillLvup());
			}
			this.nameTxt.text = this.profile.name;
			// The country number builds the localization key and also indexes the HERO_COUNTRY
			// sprite table.
			this.countryTxt.text = Localization.Get("herocountry" + this.profile.country);
			this.countryIcon.spriteName = Global.HERO_COUNTRY[this.profile.country];
			this.heroImg.setData(this.data);
			if (this.grayshow != flag)
			{
				this.grayshow = flag;
				Function.SetGray(this.heroImg.gameObject, this.grayshow);
			}
			base.OnDataChange(this.data);
		}
	}

	protected override void OnCellDestroyed()
	{
		this.infoSpt = null;
		this.heroImg = null;
		this.countryIcon = null;
		this.countryTxt = null;
		this.nameTxt = null;
		this.numSpt = null;
		this.numTxt = null;
		this.numBar = null;
		this.ownSpt = null;
		this.equipList = null;
		this.LvTxt = null;
		this.herolvTxt = null;
		this.herostar = null;
		this.lineSpt = null;
		this.lineTxt = null;
		this.redFlag = null;
		base.OnCellDestroyed();
	}
}
