/*
 * Popup for the reborn activity. It shows when the activity ends, the hero it applies to, and what
 * resetting that hero returns in experience, gold and skill points. The OK button is enabled only
 * for an owned hero above level 1. Confirming the dialog sends RpcHeroreset for that hero.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroRebornPopup : BaseHeroRebornPop, IModal
{
	private UserHeroData pro;

	public static HeroRebornPopup instance;

	protected override void Initialite()
	{
		base.Initialite();
		HeroRebornPopup.instance = this;
		this.titleTxt.text = Localization.Get("reborntitle");
		this.okBN.text = Localization.Get("rebornokbn");
		this.tipTxt2.text = Localization.Get("reborntip2");
		this.descTxt.text = Localization.Get("rebornrule");
		this.awardTxt1.text = Localization.Get("rebornaward1");
		this.awardTxt2.text = Localization.Get("rebornaward2");
		this.awardTxt3.text = Localization.Get("rebornaward3");
		this.refresh();
	}

	public void refresh()
	{
		// The reborn activity names its end and, in its preview award "2_heroId_1", the hero; when
		// the hero is not owned, the static entry is shown and the button stays disabled.
		ActivityCfgData activity = ActivityDataHandler.Instance.getActivityItem(HotActivityUI.TYPE_REBORN);
		this.timeTxt.text = string.Format(Localization.Get("reborntime"), TimeUtil.IntToDataTime(activity.endTime).ToString("yyyy-MM-dd HH:mm"));
		// The hero id is the second underscore-separated field of viewAward, so "2_105_1" gives
		// 105; int.Parse throws if that field is not numeric.
		int num = int.Parse(activity.viewAward.Split('_')[1]);
		this.pro = Profile.Instance.getHeroDataById(num);
		if (this.pro != null)
		{
			this.heroIcon.setData(this.pro);
			if (this.pro.level > 1)
			{
				this.awardSpt.gameObject.SetActive(true);
				// Gold adds getSkillLvCost(k) for each level from 1 up to one below the skill's
				// current level, so a level 3 skill adds cost(1) + cost(2). skillsLevel is indexed
				// by skill order.
				int skillLevelSum = 0;
				int goldRefund = 0;
				int[] skillsLevel = this.pro.getSkillsLevel();
				int[] array = skillsLevel;
				for (int i = 0; i < array.Length; i++)
				{
					int level = array[i];
					skillLevelSum += level;
				}
				List<SkillInfoData> skills = this.pro.getSkills();
				for (int j = 0; j < skills.Count; j++)
				{
					SkillInfoData skillInfoData = skills[j];
					int skillLevel = skillsLevel[j];
					for (int k = 1; k < skillLevel; k++)
					{
						goldRefund += skillInfoData.getSkillLvCost(k);
					}
				}
				// Experience is the current exp plus heroExp for each level passed. Example: level
				// 3 with 50 exp gives 50 + heroExp[1] + heroExp[2].
				int expRefund = this.pro.exp;
				for (int l = 1; l < this.pro.level; l++)
				{
					CorpLevelInfoData corpLevelInfoData = StaticData.Instance.corplevelDictionnary[l];
					expRefund += corpLevelInfoData.heroExp;
				}
				this.okBN.graydisabled = false;
				this.okBN.text = Localization.Get("rebornokbn");
				this.expTxt.text = string.Empty + expRefund;
				this.goldTxt.text = string.Empty + goldRefund;
				// Skill points are the levels above 1; levels 3, 1 and 2 give 6 - 3 = 3.
				this.skillTxt.text = string.Empty + (skillLevelSum - skillsLevel.Length);
			}
			else
			{
				this.okBN.graydisabled = true;
				this.okBN.text = Localization.Get("rebornranknot");
				this.awardSpt.gameObject.SetActive(false);
			}
		}
		else
		{
			this.heroIcon.setData(StaticData.Instance.heroDictionary[num]);
			this.okBN.graydisabled = true;
			this.okBN.text = Localization.Get("rebornownnot");
			this.awardSpt.gameObject.SetActive(false);
		}
	}

	protected override void Terminate()
	{
		HeroRebornPopup.instance = null;
		base.Terminate();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == this.closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == this.okBN.gameObject)
		{
			// The hero name is wrapped in a bracket color tag picked by rank color and closed by
			// "[-]".
			string text = "[" + Global.COLORS_STR[this.pro.getRankColor()] + "]" + this.pro.GetheroInfo().name + "[-]";
			UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("rebornask"), text), null, null, new PopUpUI.ChooseDelegate(this.resetHandler));
		}
	}

	private void resetHandler(GameObject go, bool confirm)
	{
		if (confirm)
		{
			new RpcHeroreset(this.pro).GetRequest();
		}
	}
}
