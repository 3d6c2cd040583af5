/*
 * Builds the arena hero popup view. It loads the prefab, binds rank, name, win, guild and power
 * labels, a hero sprite and a background texture, and binds five hero cells under heroGroup. It
 * wires the close button to ButtonClickHandler and then runs base initialisation. OnCellDestroyed
 * nulls each bound widget before the base teardown.
 */
using UnityEngine;

public class BaseArenaHeroPopup : UIBase
{
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UILabel rankTxt1;
	public UISprite heroImg;
	public UILabel nameTxt;
	public UILabel winTxt;
	public UILabel rankTxt;
	public UILabel winnumTxt;
	public UILabel guildTxt;
	public UIGroup heroGroup;
	/// <summary>
	/// The cells are declared and bound in the order 3, 4, 2, 0, 1. Each is found by its own path
	/// under heroGroup, so that order does not change which object a field gets.
	/// </summary>
	public UIGroupContents herogcell3;
	public UIGroupContents herogcell4;
	public UIGroupContents herogcell2;
	public UIGroupContents herogcell0;
	public UIGroupContents herogcell1;
	public UITexture bgt;
	public UILabel powerTxt1;
	public UILabel powerTxt;

	public BaseArenaHeroPopup() : base()
	{
	}

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/ArenaHeroPopup", viewTransform, true);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", viewTransform);
		// closeBN is optional. Without it, closeBNListener stays null and no click handler is set.
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		rankTxt1 = ObjectUtil.Find<UILabel>("rankTxt1", viewTransform);
		heroImg = ObjectUtil.Find<UISprite>("heroImg", viewTransform);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", viewTransform);
		winTxt = ObjectUtil.Find<UILabel>("winTxt", viewTransform);
		rankTxt = ObjectUtil.Find<UILabel>("rankTxt", viewTransform);
		winnumTxt = ObjectUtil.Find<UILabel>("winnumTxt", viewTransform);
		guildTxt = ObjectUtil.Find<UILabel>("guildTxt", viewTransform);
		heroGroup = ObjectUtil.Find<UIGroup>("heroGroup", viewTransform);
		// Lookups follow the prefab's child names. Renaming a child in the prefab requires
		// changing the matching path string here.
		herogcell3 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell3", viewTransform);
		herogcell4 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell4", viewTransform);
		herogcell2 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell2", viewTransform);
		herogcell0 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell0", viewTransform);
		herogcell1 = ObjectUtil.Find<UIGroupContents>("heroGroup/herogcell1", viewTransform);
		bgt = ObjectUtil.Find<UITexture>("bgt", viewTransform);
		powerTxt1 = ObjectUtil.Find<UILabel>("powerTxt1", viewTransform);
		powerTxt = ObjectUtil.Find<UILabel>("powerTxt", viewTransform);
		// Called last so the base runs with every field already bound.
		base.Initialite(buttonType, tips);
	}

	/// <summary>
	/// Clears each field that Initialite set through ObjectUtil.Find, then calls the base teardown
	/// last.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		closeBN = null;
		rankTxt1 = null;
		heroImg = null;
		nameTxt = null;
		winTxt = null;
		rankTxt = null;
		winnumTxt = null;
		guildTxt = null;
		heroGroup = null;
		herogcell3 = null;
		herogcell4 = null;
		herogcell2 = null;
		herogcell0 = null;
		herogcell1 = null;
		bgt = null;
		powerTxt1 = null;
		powerTxt = null;
		base.OnCellDestroyed();
	}
}
