/*
 * Modal popup that lists reward items in one of two layouts. Initialite finds the two layout
 * containers, and SetPopUI fills the localized titles. It then picks the two-list layout when
 * totalAwalist has items and the single-list layout otherwise. Any button closes it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Class : 活动奖励领取弹出框.
/// </summary>
public class PopActivityAwardUI : BasePopActivityAwardUI,IModal
{
	private UIWidget awardBoth;
	private UIWidget awardSimple; 
	public static PopActivityAwardUI instance;
	public ItemToolTip awardToolTip;

	#region  基类的方法

    protected override void Initialite()
    {
        base.Initialite();
		Transform trans = base.transform;
		instance = this;
		awardBoth = ObjectUtil.Find<UIWidget> ("awardBoth", trans).GetComponent<UIWidget> ();
		awardSimple = ObjectUtil.Find<UIWidget> ("awardSimple", trans).GetComponent<UIWidget> ();
    }

    #endregion

    #region 接口方法

	public void SetPopUI(string title, List<ItemData> awalist, List<ItemData> totalAwalist) 
	{
		titleTxt.text = Localization.Get ("magicTitle8");
		titleTxt2.text = Localization.Get ("magicTitle9");
		titleTxt3.text = Localization.Get ("magicTitle8");
		btnOK2.text = Localization.Get ("okBN");
		btnOK3.text = Localization.Get ("okBN");
		list.CellRenderName = "AwardRender";
		list2.CellRenderName = "AwardRender";
		list3.CellRenderName = "AwardRender";
		// totalAwalist must not be null; an empty list selects the single-list layout.
		if (totalAwalist.Count > 0)
		{
			awardBoth.gameObject.SetActive(true);
			awardSimple.gameObject.SetActive(false);
			// list holds awalist and list2 holds totalAwalist; list3 is used only in the
			// single-list layout.
			list.setData(awalist, true);
			list2.setData(totalAwalist, true);
		}else{
			awardBoth.gameObject.SetActive(false);
			awardSimple.gameObject.SetActive(true);
			list3.setData(awalist, true);
		}

    }

    #endregion

    #region 按钮事件

    protected override void ButtonClickHandler(GameObject gameObj)
    {
		// BattleMain.Instance.OpenBeforeUI is started on MainGame.instance only when MagicFindUI
		// is not open; in both cases the popup then closes.
		if (MagicFindUI.instance == null)
		{
			MainGame.instance.StartCoroutine (BattleMain.Instance.OpenBeforeUI (false, true));
		}
		UIManager.Close(this);
    }

    #endregion

	protected override void Terminate()
	{
		instance = null;
		base.Terminate ();
		// Any kept tooltip is destroyed after base.Terminate.
		if (awardToolTip && awardToolTip != null)
		{
			Destroy (awardToolTip);
			awardToolTip = null;
		}
	}

}
