/*
 * Cell for one hero in the sworn list, bound to a hero id parsed from the data's text. Ids of 0 or
 * below blank the cell. Other ids show the name, the sworn attribute text in an owned or unowned
 * form, and a recommend flag looked up by the pair of current hero and this hero. Unowned heroes
 * are grayed. The toggle writes SwornUI.instance.lockId and refreshes SwornUI, and each rebound
 * cell checks its toggle from lockId.
 */
using UnityEngine;

public class SwornRender : UITemplate
{
	private UIToggle tolstate;

	public UIEventListener goBNListener;

	private UIZoomButton bn;

	private UIHeroIcon heroImg;

	private UILabel nameTxt;

	private UILabel attrTxt;

	private UILabel stateTxt;

	private UILabel herolvTxt;

	private UIHeroStar herostar;

	private UISprite namebg;

	private UISprite recommendFlag;

	private bool grayshow;

	private int heroId;

	private UserHeroData hero;

	protected override void Initialite()
	{
		base.Initialite();
		Transform trans = base.transform;
		bn = ObjectUtil.Find<UIZoomButton>("bn", trans).GetComponent<UIZoomButton>();
		heroImg = ObjectUtil.Find<UIHeroIcon>("heroImg", trans).GetComponent<UIHeroIcon>();
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", trans).GetComponent<UILabel>();
		attrTxt = ObjectUtil.Find<UILabel>("attrTxt", trans).GetComponent<UILabel>();
		stateTxt = ObjectUtil.Find<UILabel>("stateTxt", trans).GetComponent<UILabel>();
		herostar = ObjectUtil.Find<UIHeroStar>("herostar", trans).GetComponent<UIHeroStar>();
		herolvTxt = ObjectUtil.Find<UILabel>("herolvTxt", trans).GetComponent<UILabel>();
		namebg = ObjectUtil.Find<UISprite>("namebg", trans).GetComponent<UISprite>();
		recommendFlag = ObjectUtil.Find<UISprite>("recommendFlag", trans).GetComponent<UISprite>();
		tolstate = bn.GetComponent<UIToggle>();
		goBNListener = UIEventListener.Get(bn.gameObject);
		goBNListener.onClick = ButtonClickHandler;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == bn.gameObject)
		{
			// A checked toggle locks this hero, an unchecked one sets -1; rebound cells then show
			// checked only where heroId equals lockId.
			SwornUI.instance.lockId = ((!tolstate.value) ? (-1) : heroId);
			SwornUI.instance.refresh();
		}
	}

	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(pro);
		bool flag = false;
		// int.Parse throws FormatException when the data's text is not an integer.
		heroId = int.Parse(pro.ToString());
		herolvTxt.text = string.Empty;
		// The toggle, recommend flag and level text are reset before branching so a reused cell
		// keeps nothing from earlier data.
		tolstate.value = false;
		recommendFlag.gameObject.SetActive(false);
		if (heroId <= 0)
		{
			nameTxt.text = string.Empty;
			attrTxt.text = string.Empty;
			heroImg.gameObject.SetActive(false);
			bn.gameObject.SetActive(false);
			herostar.gameObject.SetActive(false);
		}
		else
		{
			HeroInfoData heroInfoData = StaticData.Instance.heroDictionary[heroId];
			hero = Profile.Instance.getHeroDataById(heroId);
			nameTxt.text = heroInfoData.name + "." + heroInfoData.yuanName;
			// Example: current hero 1001 and this hero 2003 give "1001_2003"; the flag shows when
			// that entry's worth is at least 10 and stays hidden when the key is absent.
			string key = SwornUI.instance.currentHero.id + "_" + heroInfoData.id;
			if (StaticData.Instance.YuanRefreshDictionary.ContainsKey(key))
			{
				recommendFlag.gameObject.SetActive(StaticData.Instance.YuanRefreshDictionary[key].worth>=10);
			}
			// An unowned hero is grayed and gets the base attributes via (-1, -1) in light gray;
			// an owned hero gets attributes for its star and rank in yellow.
			if (hero == null)
			{
				herolvTxt.gameObject.SetActive(false);
				flag = true;
				herostar.gameObject.SetActive(false);
				heroImg.setData(heroInfoData);
				stateTxt.text = Localization.Get("swornDesc2");
				// Newlines are replaced with spaces so the attribute text stays on one line.
				attrTxt.text = "[d9d9d9]" + UserHeroData.getAttrName(heroInfoData.GetSwornattrInfo(-1, -1)).Replace('\n', ' ') + "[-]";
			}
			else
			{
				herostar.gameObject.SetActive(true);
				herostar.Set(hero.star, hero.star);
				herolvTxt.gameObject.SetActive(true);
				herolvTxt.text = string.Empty + hero.level;
				heroImg.setData(hero);
				stateTxt.text = Localization.Get("swornDesc1");
				attrTxt.text = "[FFf363]" + UserHeroData.getAttrName(heroInfoData.GetSwornattrInfo(hero.star, hero.rank)).Replace('\n', ' ') + "[-]";
			}
			tolstate.value = (SwornUI.instance.lockId == heroId);
			heroImg.setData(hero);
			heroImg.gameObject.SetActive(true);
			bn.gameObject.SetActive(true);
		}
		// Blank and owned cells compute false, so a reused cell is ungrayed when it moves off an
		// unowned hero.
		if (grayshow != flag)
		{
			grayshow = flag;
			Function.SetGray(namebg.gameObject, grayshow);
			Function.SetGray(heroImg.gameObject, grayshow);
		}
	}

	/// <summary>
	/// Drops the cached widget references when the grid destroys the cell.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		bn = null;
		namebg = null;
		heroImg = null;
		nameTxt = null;
		attrTxt = null;
		stateTxt = null;
		herostar = null;
		herolvTxt = null;
		recommendFlag = null;
		base.OnCellDestroyed();
	}
}
