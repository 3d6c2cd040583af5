/*
 * Draws one skill row in the hero detail popup for HeroInfoDescPopup.userprofile. The row shows
 * the skill's name, level and upgrade cost, or a lock message when the hero's rank is too low. The
 * upgrade button needs a skill point and passes a price check. It then starts a coroutine that
 * sends RpcHeroupskill and plays a particle effect and floating text. Pressing the row shows a
 * tooltip for the current level.
 */
using System.Collections;
using UnityEngine;

public class HeroSkillRender : UITemplate
{
	private UIItemIcon skillIcon;

	private UIEventListener skillvpBNListener;

	public UIZoomButton skillvpBN;

	private UILabel skillTxt1;

	private UILabel skillLvTxt;

	private UILabel costTxt;

	private SkillInfoData skillInfo;

	private Transform lockSpt;

	private bool grayshow;

	/// <summary>
	/// This skill's level for the hero, taken from getSkillsLevel at position - 1. It drives the
	/// cost label, the button limit and the tooltip.
	/// </summary>
	private int CurLevel = 1;

	private UserHeroData uhero;

	protected override void Initialite()
	{
		base.Initialite();
		this.skillIcon = ObjectUtil.Find<UIItemIcon>("skillIcon", base.transform);
		this.skillvpBN = ObjectUtil.Find<UIZoomButton>("lockSpt/skillvpBN", base.transform);
		if (this.skillvpBN != null)
		{
			this.skillvpBNListener = UIEventListener.Get(this.skillvpBN.gameObject);
			this.skillvpBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.skillTxt1 = ObjectUtil.Find<UILabel>("skillTxt", base.transform);
		this.skillLvTxt = ObjectUtil.Find<UILabel>("skillLvTxt", base.transform);
		this.costTxt = ObjectUtil.Find<UILabel>("lockSpt/costTxt", base.transform);
		this.lockSpt = ObjectUtil.Find<Transform>("lockSpt", base.transform);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (Profile.Instance.user.GetCurSkillPoint() > 0)
		{
			// The cost is parsed back from the label that OnDataChange filled. With no skill
			// points left, the popup is asked to offer buying them.
			int num = int.Parse(this.costTxt.text);
			if (Profile.Instance.CheckPrice(102, 0, num, true))
			{
				base.StartCoroutine(this.skillUpHandler(num));
			}
		}
		else
		{
			HeroInfoDescPopup.instance.buySkillPoint();
		}
	}

	/// <summary>
	/// Locks the UI, sends the upgrade request, then plays the effect and the skill's floating
	/// words, and waits 0.2 seconds.
	/// </summary>
	public IEnumerator skillUpHandler(int cost)
	{
		UIManager.Lock(null);
		new RpcHeroupskill(this.uhero, this.skillInfo.position, cost).GetRequest();
		ParticlesControl par = Function.showParticle("UI_wujiangjinengshengji", this.skillIcon.TexImg.gameObject, 3, "UI");
		par.Play(1f, true);
		RunningTipMgr.showFrom(RunningTipMgr.stringToList(this.skillInfo.waveWord, ';'), this.skillIcon.gameObject, 1, true);
		yield return new WaitForSeconds(0.2f);
	}

	protected override void OnDataChange(object pro)
	{
		base.OnDataChange(this.data);
		if (this.data is SkillInfoData)
		{
			this.skillInfo = (this.data as SkillInfoData);
			this.skillIcon.SetIcon(this.skillInfo);
			// A layout without skillTxt shows only the icon.
			if (this.skillTxt1 == null)
			{
				return;
			}
			this.skillTxt1.text = this.skillInfo.name;
			this.uhero = HeroInfoDescPopup.userprofile;
			this.CurLevel = this.uhero.getSkillsLevel()[this.skillInfo.position - 1];
			if (HeroInfoDescPopup.seeHeroMode)
			{
				this.lockSpt.gameObject.SetActive(false);
				this.skillLvTxt.gameObject.SetActive(false);
			}
			else
			{
				this.costTxt.text = string.Empty + this.skillInfo.getSkillLvCost(this.CurLevel);
				int heroState = this.uhero.getRankColor();
				int num = -1;
				// Any skill except SKILLTYPE1 needs rank color + 1 to be at least its position;
				// otherwise num holds the required color. Example: rank color 1 and position 3
				// give 2 < 3, so the skill locks and needs color 2.
				if (this.skillInfo.position != SkillInfoData.SKILLTYPE1 && heroState + 1 < this.skillInfo.position)
				{
					num = this.skillInfo.position - 1;
				}
				if (num == -1)
				{
					this.skillLvTxt.text = "Lv." + this.CurLevel;
					this.lockSpt.gameObject.SetActive(true);
					// Upgrading is disabled once the skill level reaches the hero level minus
					// levelCompensation. Example: hero level 30 and compensation 5 block the
					// button at skill level 25.
					this.skillvpBN.graydisabled = (this.CurLevel >= this.uhero.level - this.skillInfo.levelCompensation);
				}
				else
				{
					string text = "[" + Global.COLORS_STR[num] + "]" + Localization.Get("rankcolor" + num) + "[-]";
					this.skillLvTxt.text = string.Format(Localization.Get("heroskilllock"), text);
					this.lockSpt.gameObject.SetActive(false);
				}
				bool flag = num != -1;
				// The row and icon are darkened only when the lock state changes.
				if (this.grayshow != flag)
				{
					this.grayshow = flag;
					Function.SetDarkAll(base.gameObject, this.grayshow, true);
					Function.SetDark(this.skillIcon.TexImg, this.grayshow);
				}
			}
		}
	}

	/// <summary>
	/// A press shows the tooltip; the release clears it with empty text.
	/// </summary>
	private void OnPress(bool v)
	{
		this.showTooltip(v);
	}

	private void showTooltip(bool v)
	{
		if (v)
		{
			// The shared tooltip is pointed at the detail popup's tooltip before it is shown.
			UITooltip.MInstance = HeroInfoDescPopup.instance.tooltip;
		}
		UITooltip.Show((!v) ? string.Empty : (this.skillInfo.desc + "\n\n" + "[FDAC58]" + this.skillInfo.getTipDesc(this.CurLevel)));
	}
}
