/*
 * Loads an award prefab and binds two background sprites, a title, a list panel and one confirm
 * button. The button's clicks go to ButtonClickHandler, and OnCellDestroyed clears these
 * references before the base cleanup.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseExchangeAwardUI : UIBase
{
	public UISprite bg0;

	public UISprite bg1;

	public UIZoomButton btnOK2;

	public UIEventListener btnOK2Listener;

	public UILabel titleTxt;

	/// <summary>
	/// A plain UIPanel rather than a loop list, so no cell prefab or content callback is attached.
	/// </summary>
	public UIPanel list;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/ExchangeAwardUI" : assetId, t, true);
		this.bg0 = ObjectUtil.Find<UISprite>("bg0", t);
		this.bg1 = ObjectUtil.Find<UISprite>("bg1", t);
		// The prefab node is BtnOK2 with a capital B, unlike the field name.
		this.btnOK2 = ObjectUtil.Find<UIZoomButton>("BtnOK2", t);
		if (this.btnOK2 != null)
		{
			this.btnOK2Listener = UIEventListener.Get(this.btnOK2.gameObject);
			this.btnOK2Listener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", t);
		this.list = ObjectUtil.Find<UIPanel>("List", t);
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		this.bg0 = null;
		this.bg1 = null;
		this.btnOK2 = null;
		this.titleTxt = null;
		this.list = null;
		base.OnCellDestroyed();
	}
}
