/*
 * Modal listing every summoner skill entry in SummonSkillPopRender cells; pressing OK makes
 * HeroChooseUI refresh its summon display, if that UI exists, and closes this modal.
 */
using UnityEngine;

public class SummonSkillUI : BaseSummonSkillPop, IModal
{
	public static SummonSkillUI instance;

	public int selectPageid = 1;

	protected override void Initialite()
	{
		base.Initialite();
		instance = this;
		list.CellRenderName = "SummonSkillPopRender";
		titleTxt.text = Localization.Get("addsummontitle");
		okBN.text = Localization.Get("okBN");
		refresh();
	}

	public void refresh()
	{
		// Cells appear in the dictionary's enumeration order.
		list.setData(StaticData.Instance.summonerSkillDicitonry.Values, true);
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		if (go == okBN.gameObject)
		{
			if ((bool)HeroChooseUI.instance)
			{
				HeroChooseUI.instance.refreshSummon();
			}
			UIManager.Close(this);
		}
	}
}
