/*
 * Builds the main arena panel view. It loads the prefab and binds rank, time, power and count
 * labels, background sprites, a map texture and three enemy cells under enemyGroup. Seven buttons
 * (record, refresh, award, hero, rule, reset and return) all report to UIBase's shared
 * ButtonClickHandler. Base initialisation runs only after every field is bound, and
 * OnCellDestroyed nulls the bound fields before the base teardown.
 */
using UnityEngine;

public class BaseArenaPanel : UIBase
{
	public UIZoomButton recortBN;
	public UIEventListener recortBNListener;
	public UIZoomButton refreshBN;
	public UIEventListener refreshBNListener;
	public UIZoomButton awardBN;
	public UIEventListener awardBNListener;
	public UISprite bg;
	public UIZoomButton heroBN;
	public UIEventListener heroBNListener;
	public UIZoomButton ruleBN;
	public UIEventListener ruleBNListener;
	/// <summary>
	/// Groups numTxt and resetBN, which are looked up under the "cdSpt/" path.
	/// </summary>
	public Transform cdSpt;
	public UILabel numTxt;
	public UIZoomButton resetBN;
	public UIEventListener resetBNListener;
	public UILabel leftTxt;
	public UILabel rankTxt1;
	public UILabel rankTxt;
	public UILabel timeTxt;
	/// <summary>
	/// Unlike the other buttons, btnReturn lives under a "Sprite" child rather than at the prefab
	/// root.
	/// </summary>
	public UIZoomButton btnReturn;
	public UIEventListener btnReturnListener;
	/// <summary>
	/// Holds the three enemy cells, bound by path in the order 2, 1, 0.
	/// </summary>
	public UIGroup enemyGroup;
	public UIGroupContents enemygcell2;
	public UIGroupContents enemygcell1;
	public UIGroupContents enemygcell0;
	public UISprite backbg;
	public UISprite recordFlag;
	public UILabel powerTxt;
	public UILabel powerTxt1;
	public UITexture map;

	public BaseArenaPanel() : base()
	{
	}

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		// A non-null assetId replaces the built-in "UI/UIPrefabs/ArenaPanel" path.
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/ArenaPanel", viewTransform, true);
		recortBN = ObjectUtil.Find<UIZoomButton>("recortBN", viewTransform);
		// Each button follows one pattern. When Find returns it, UIEventListener.Get fetches or
		// adds a listener on its game object, and onClick is set to ButtonClickHandler, replacing
		// any earlier click handler. A missing button leaves its listener field null.
		if (recortBN != null)
		{
			recortBNListener = UIEventListener.Get(recortBN.gameObject);
			recortBNListener.onClick = ButtonClickHandler;
		}
		refreshBN = ObjectUtil.Find<UIZoomButton>("refreshBN", viewTransform);
		if (refreshBN != null)
		{
			refreshBNListener = UIEventListener.Get(refreshBN.gameObject);
			refreshBNListener.onClick = ButtonClickHandler;
		}
		awardBN = ObjectUtil.Find<UIZoomButton>("awardBN", viewTransform);
		if (awardBN != null)
		{
			awardBNListener = UIEventListener.Get(awardBN.gameObject);
			awardBNListener.onClick = ButtonClickHandler;
		}
		bg = ObjectUtil.Find<UISprite>("bg", viewTransform);
		heroBN = ObjectUtil.Find<UIZoomButton>("heroBN", viewTransform);
		if (heroBN != null)
		{
			heroBNListener = UIEventListener.Get(heroBN.gameObject);
			heroBNListener.onClick = ButtonClickHandler;
		}
		ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", viewTransform);
		if (ruleBN != null)
		{
			ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
			ruleBNListener.onClick = ButtonClickHandler;
		}
		cdSpt = ObjectUtil.Find<Transform>("cdSpt", viewTransform);
		numTxt = ObjectUtil.Find<UILabel>("cdSpt/numTxt", viewTransform);
		// resetBN is found by its nested path, so it is wired only while the prefab keeps it under
		// cdSpt.
		resetBN = ObjectUtil.Find<UIZoomButton>("cdSpt/resetBN", viewTransform);
		if (resetBN != null)
		{
			resetBNListener = UIEventListener.Get(resetBN.gameObject);
			resetBNListener.onClick = ButtonClickHandler;
		}
		leftTxt = ObjectUtil.Find<UILabel>("leftTxt", viewTransform);
		rankTxt1 = ObjectUtil.Find<UILabel>("rankTxt1", viewTransform);
		rankTxt = ObjectUtil.Find<UILabel>("rankTxt", viewTransform);
		timeTxt = ObjectUtil.Find<UILabel>("timeTxt", viewTransform);
		// The path includes the "Sprite" parent. Moving the button in the prefab means changing
		// this string as well.
		btnReturn = ObjectUtil.Find<UIZoomButton>("Sprite/btnReturn", viewTransform);
		if (btnReturn != null)
		{
			btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
			btnReturnListener.onClick = ButtonClickHandler;
		}
		enemyGroup = ObjectUtil.Find<UIGroup>("enemyGroup", viewTransform);
		enemygcell2 = ObjectUtil.Find<UIGroupContents>("enemyGroup/enemygcell2", viewTransform);
		enemygcell1 = ObjectUtil.Find<UIGroupContents>("enemyGroup/enemygcell1", viewTransform);
		enemygcell0 = ObjectUtil.Find<UIGroupContents>("enemyGroup/enemygcell0", viewTransform);
		backbg = ObjectUtil.Find<UISprite>("backbg", viewTransform);
		recordFlag = ObjectUtil.Find<UISprite>("recordFlag", viewTransform);
		powerTxt = ObjectUtil.Find<UILabel>("powerTxt", viewTransform);
		powerTxt1 = ObjectUtil.Find<UILabel>("powerTxt1", viewTransform);
		map = ObjectUtil.Find<UITexture>("map", viewTransform);
		// Called after every lookup so the base sees bound widgets.
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Clears each field that Initialite set through ObjectUtil.Find, then calls the base teardown
	/// last.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		recortBN = null;
		refreshBN = null;
		awardBN = null;
		bg = null;
		heroBN = null;
		ruleBN = null;
		cdSpt = null;
		numTxt = null;
		resetBN = null;
		leftTxt = null;
		rankTxt1 = null;
		rankTxt = null;
		timeTxt = null;
		btnReturn = null;
		enemyGroup = null;
		enemygcell2 = null;
		enemygcell1 = null;
		enemygcell0 = null;
		backbg = null;
		recordFlag = null;
		powerTxt = null;
		powerTxt1 = null;
		map = null;
		base.OnCellDestroyed();
	}
}
