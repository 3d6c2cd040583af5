/*
 * Modal list of the player's talent pages for choosing the page used by the formation being edited
 * in HeroChooseUI. selectPageid starts from that formation's page and rows change it, but only
 * okBN copies it back. Any button closes the popup after HeroChooseUI refreshes its talent
 * display.
 */
using UnityEngine;

public class TalentChoosePop : BaseTalentChoosePop, IModal
{
	public static TalentChoosePop instance;

	public int selectPageid = 1;

	// --- 初始化 ---

	// 初始化界面，设置列表渲染器及按钮文本。
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW, null);
		this.list.CellRenderName = "TalentChooseRender";
		TalentChoosePop.instance = this;
		this.titleTxt.text = Localization.Get("talentchoosetitle");
		// HeroChooseUI.instance must exist when this opens, or this line throws.
		this.selectPageid = HeroChooseUI.instance.changeFormation.talentPageId;
		this.okBN.text = Localization.Get("okBN");
		this.closeBN.text = Localization.Get("cancelBN");
		this.refresh();
	}

	// 刷新界面内容。
	public void refresh()
	{
		this.list.setData(Profile.Instance.userTalentPage, true);
	}

	// 方法签名：Terminate()
	// 作用：清理界面实例。
	protected override void Terminate()
	{
		TalentChoosePop.instance = null;
		base.Terminate();
	}

	// 方法签名：ButtonClickHandler(GameObject go)
	// 作用：处理确认和取消按钮的点击事件。
	protected override void ButtonClickHandler(GameObject go)
	{
		// Every other button, closeBN included, discards the selection.
		if (go == this.okBN.gameObject)
		{
			HeroChooseUI.instance.changeFormation.talentPageId = this.selectPageid;
		}
		if (HeroChooseUI.instance)
		{
			HeroChooseUI.instance.refreshTalent();
		}
		UIManager.Close(this);
	}
}
