/*
 * Loads the MainUI prefab, or the one named by assetId, and binds a camera, the top anchor and the
 * widgets under TopContainer/panelSpt to public fields by child path. Found buttons send clicks to
 * the shared ButtonClickHandler. The level, name, VIP and experience widgets are only stored, with
 * no wiring. Initialite assigns everything before calling the base initializer. OnCellDestroyed
 * clears the same fields before the base cleanup.
 */
using UnityEngine;

public class BaseMainUI : UIBase
{
	public Camera modelCamera;
	public UIAnchor topContainer;
	public Transform panelSpt;
	public UISprite canbeSign;
	public UISprite hasNew;
	public UIZoomButton btnChat;
	public UIEventListener btnChatListener;
	public UIZoomButton btnSign;
	public UIEventListener btnSignListener;
	public UILabel lvTxt;
	public UISprite vipLevel;
	public UILabel vipValue;
	public UILabel nameTxt;
	public UISprite heromask;
	public UISprite userIcon;
	public UIZoomButton btnCharge;
	public UIEventListener btnChargeListener;
	public UISprite isNew;
	public UIZoomButton hotActivity;
	public UIEventListener hotActivityListener;
	public UISprite expbar;
	public UIZoomButton btnFirstRecharge;
	public UIEventListener btnFirstRechargeListener;
	public UIZoomButton btnNewRecharge;
	public UIEventListener btnNewRechargeListener;
	public UIZoomButton btnSevenDay;
	public UIEventListener btnSevenDayListener;
	public UIZoomButton btnWorldBoss;
	public UIEventListener btnWorldBossListener;
	public UIZoomButton btnReturn;
	public UIEventListener btnReturnListener;


	protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		Transform t = this.transform;

		// Only a null assetId falls back to the default path. Every Find below searches under t,
		// so it must come after this call.
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/MainUI", t, true);

		// The camera is found under this object's prefab like the widgets, not through a
		// scene-wide lookup.
		modelCamera = ObjectUtil.Find<Camera>("ModelCamera", t);

		topContainer = ObjectUtil.Find<UIAnchor>("TopContainer", t);

		panelSpt = ObjectUtil.Find<Transform>("TopContainer/panelSpt", t);

		// canbeSign, hasNew and isNew are plain sprites with no listener. Only the UIZoomButton
		// fields get click wiring.
		canbeSign = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/CanbeSign", t);

		hasNew = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/hasNew", t);

		btnChat = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnChat", t);
		if (btnChat != null)
		{
			// Get fetches or adds the listener, and assigning onClick replaces any earlier
			// delegate. Each button therefore ends with just ButtonClickHandler, which tells
			// buttons apart by the GameObject passed to it.
			btnChatListener = UIEventListener.Get(btnChat.gameObject);
			btnChatListener.onClick = ButtonClickHandler;
		}

		btnSign = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnSign", t);
		if (btnSign != null)
		{
			btnSignListener = UIEventListener.Get(btnSign.gameObject);
			btnSignListener.onClick = ButtonClickHandler;
		}

		lvTxt = ObjectUtil.Find<UILabel>("TopContainer/panelSpt/LvTxt", t);

		vipLevel = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/vipLevel", t);

		vipValue = ObjectUtil.Find<UILabel>("TopContainer/panelSpt/vipValue", t);

		nameTxt = ObjectUtil.Find<UILabel>("TopContainer/panelSpt/nameTxt", t);

		heromask = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/heromask", t);

		userIcon = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/userIcon", t);

		btnCharge = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnCharge", t);
		if (btnCharge != null)
		{
			btnChargeListener = UIEventListener.Get(btnCharge.gameObject);
			btnChargeListener.onClick = ButtonClickHandler;
		}

		isNew = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/isNew", t);

		hotActivity = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/HotActivity", t);
		if (hotActivity != null)
		{
			hotActivityListener = UIEventListener.Get(hotActivity.gameObject);
			hotActivityListener.onClick = ButtonClickHandler;
		}

		expbar = ObjectUtil.Find<UISprite>("TopContainer/panelSpt/expbar", t);

		btnFirstRecharge = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnFirstRecharge", t);
		if (btnFirstRecharge != null)
		{
			btnFirstRechargeListener = UIEventListener.Get(btnFirstRecharge.gameObject);
			btnFirstRechargeListener.onClick = ButtonClickHandler;
		}

		btnNewRecharge = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnNewRecharge", t);
		if (btnNewRecharge != null)
		{
			btnNewRechargeListener = UIEventListener.Get(btnNewRecharge.gameObject);
			btnNewRechargeListener.onClick = ButtonClickHandler;
		}

		btnSevenDay = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnSevenDay", t);
		if (btnSevenDay != null)
		{
			btnSevenDayListener = UIEventListener.Get(btnSevenDay.gameObject);
			btnSevenDayListener.onClick = ButtonClickHandler;
		}

		btnWorldBoss = ObjectUtil.Find<UIZoomButton>("TopContainer/panelSpt/BtnWorldBoss", t);
		if (btnWorldBoss != null)
		{

			btnWorldBossListener = UIEventListener.Get(btnWorldBoss.gameObject);
			btnWorldBossListener.onClick = ButtonClickHandler;
		}

		// Unlike the other buttons, btnReturn sits directly under TopContainer rather than under
		// panelSpt.
		btnReturn = ObjectUtil.Find<UIZoomButton>("TopContainer/btnReturn", t);
		if (btnReturn != null)
		{
			btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
			btnReturnListener.onClick = ButtonClickHandler;
		}

		// The base initializer runs last, once every field above is set.
		base.Initialite(buttonType, tips);

	}

	/// <summary>
	/// Clears the references found in Initialite, in declaration order, and only then runs the base
	/// cleanup.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		modelCamera = null;

		topContainer = null;

		panelSpt = null;

		canbeSign = null;

		hasNew = null;

		btnChat = null;

		btnSign = null;

		lvTxt = null;

		vipLevel = null;

		vipValue = null;

		nameTxt = null;

		heromask = null;

		userIcon = null;

		btnCharge = null;

		isNew = null;

		hotActivity = null;

		expbar = null;

		btnFirstRecharge = null;

		btnNewRecharge = null;

		btnSevenDay = null;

		btnWorldBoss = null;

		btnReturn = null;

		base.OnCellDestroyed();
	}
}
