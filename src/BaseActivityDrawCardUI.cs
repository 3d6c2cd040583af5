/*
 * Builds the card-draw activity view. It loads the prefab, binds a title, eight card icons under
 * cardList, three award sprites and two tip labels, and wires the close, open-all and refresh
 * buttons to UIBase's ButtonClickHandler. Base initialisation runs after all of that, and
 * OnCellDestroyed nulls the bound widgets before the base teardown.
 */
using UnityEngine;

public class BaseActivityDrawCardUI : UIBase
{
	public UILabel title;
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;
	public Transform cardList;
	public UIItemIcon card1;
	public UIItemIcon card2;
	public UIItemIcon card3;
	public UIItemIcon card4;
	public UIItemIcon card5;
	public UIItemIcon card6;
	public UIItemIcon card7;
	public UIItemIcon card8;
	public UIZoomButton openAllBtn;
	public UIEventListener openAllBtnListener;
	public UIZoomButton refreshBtn;
	public UIEventListener refreshBtnListener;
	public UILabel tips;
	public UILabel tips2;
	public UISprite award1;
	public UISprite award2;
	public UISprite award3;

	public BaseActivityDrawCardUI() : base()
	{
	}

	/// <summary>
	/// The tips parameter has the same name as the tips label field and hides it inside this
	/// method.
	/// </summary>
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/ActivityDrawCardUI", viewTransform, true);
		title = ObjectUtil.Find<UILabel>("Bg/title", viewTransform);
		closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", viewTransform);
		// Buttons are optional. A missing button leaves its listener field null and nothing is
		// wired for it.
		if (closeBtn != null)
		{
			closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			closeBtnListener.onClick = ButtonClickHandler;
		}
		cardList = ObjectUtil.Find<Transform>("cardList", viewTransform);
		// The eight card icons are each bound by an explicit path under cardList. Adding a ninth
		// card needs both a field and a lookup here.
		card1 = ObjectUtil.Find<UIItemIcon>("cardList/card1", viewTransform);
		card2 = ObjectUtil.Find<UIItemIcon>("cardList/card2", viewTransform);
		card3 = ObjectUtil.Find<UIItemIcon>("cardList/card3", viewTransform);
		card4 = ObjectUtil.Find<UIItemIcon>("cardList/card4", viewTransform);
		card5 = ObjectUtil.Find<UIItemIcon>("cardList/card5", viewTransform);
		card6 = ObjectUtil.Find<UIItemIcon>("cardList/card6", viewTransform);
		card7 = ObjectUtil.Find<UIItemIcon>("cardList/card7", viewTransform);
		card8 = ObjectUtil.Find<UIItemIcon>("cardList/card8", viewTransform);
		openAllBtn = ObjectUtil.Find<UIZoomButton>("openAllBtn", viewTransform);
		if (openAllBtn != null)
		{
			openAllBtnListener = UIEventListener.Get(openAllBtn.gameObject);
			openAllBtnListener.onClick = ButtonClickHandler;
		}
		refreshBtn = ObjectUtil.Find<UIZoomButton>("refreshBtn", viewTransform);
		if (refreshBtn != null)
		{
			refreshBtnListener = UIEventListener.Get(refreshBtn.gameObject);
			refreshBtnListener.onClick = ButtonClickHandler;
		}
		// this.tips is the label field. The bare tips passed to base.Initialite below is the
		// string parameter, not this label.
		this.tips = ObjectUtil.Find<UILabel>("tips", viewTransform);
		tips2 = ObjectUtil.Find<UILabel>("tips2", viewTransform);
		award1 = ObjectUtil.Find<UISprite>("award1", viewTransform);
		award2 = ObjectUtil.Find<UISprite>("award2", viewTransform);
		award3 = ObjectUtil.Find<UISprite>("award3", viewTransform);
		// Passes the tips string parameter through unchanged, after every widget is bound.
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		title = null;
		closeBtn = null;
		cardList = null;
		card1 = null;
		card2 = null;
		card3 = null;
		card4 = null;
		card5 = null;
		card6 = null;
		card7 = null;
		card8 = null;
		openAllBtn = null;
		refreshBtn = null;
		// Here tips means the label field, since no parameter hides it in this method.
		tips = null;
		tips2 = null;
		award1 = null;
		award2 = null;
		award3 = null;
		base.OnCellDestroyed();
	}
}
