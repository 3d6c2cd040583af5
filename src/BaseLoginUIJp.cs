/*
 * Loads the LoginUIJp prefab under this object, or the prefab named by assetId, and finds its
 * background, buttons, logo and labels by child path. Every button that is found sends its clicks
 * to the one shared ButtonClickHandler. Initialite fills the public fields before handing over to
 * the base initializer. OnCellDestroyed clears those fields before the base cleanup runs.
 */
using UnityEngine;

public class BaseLoginUIJp : UIBase
{
	public UITexture bg;
	public UIZoomButton serverBox;
	public UIEventListener serverBoxListener;
	public UIZoomButton beginGame;
	public UIEventListener beginGameListener;
	public UIZoomButton instructionBN;
	public UIEventListener instructionBNListener;
	public UIZoomButton accountBN;
	public UIEventListener accountBNListener;
	public Transform loginAction;
	public UITexture logo;
	public UILabel versionTxt;
	public UILabel tipTxt;
	public UISprite tipBg;


	protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		Transform t = this.transform;

		// A set assetId wins, and only a null assetId falls back to the default path. Every Find
		// below searches under t by path, so this prefab call, which is given t, comes first.
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/LoginUIJp", t, true);

		bg = ObjectUtil.Find<UITexture>("bg", t);
		serverBox = ObjectUtil.Find<UIZoomButton>("serverBox", t);
		if (serverBox != null)
		{
			// UIEventListener.Get fetches the listener on the button's object, adding one if it is
			// absent. Assigning onClick replaces any earlier delegate rather than adding another.
			// All buttons share ButtonClickHandler, which tells them apart only by the GameObject
			// NGUI passes in.
			serverBoxListener = UIEventListener.Get(serverBox.gameObject);
			serverBoxListener.onClick = ButtonClickHandler;
		}

		beginGame = ObjectUtil.Find<UIZoomButton>("beginGame", t);
		if (beginGame != null)
		{
			beginGameListener = UIEventListener.Get(beginGame.gameObject);
			beginGameListener.onClick = ButtonClickHandler;
		}

		instructionBN = ObjectUtil.Find<UIZoomButton>("Sprite/instructionBN", t);
		if (instructionBN != null)
		{
			instructionBNListener = UIEventListener.Get(instructionBN.gameObject);
			instructionBNListener.onClick = ButtonClickHandler;
		}

		accountBN = ObjectUtil.Find<UIZoomButton>("Sprite/accountBN", t);
		if (accountBN != null)
		{
			accountBNListener = UIEventListener.Get(accountBN.gameObject);
			accountBNListener.onClick = ButtonClickHandler;
		}

		loginAction = ObjectUtil.Find<Transform>("LoginAction", t);

		logo = ObjectUtil.Find<UITexture>("LoginAction/logo", t);

		versionTxt = ObjectUtil.Find<UILabel>("Sprite/versionTxt", t);

		tipTxt = ObjectUtil.Find<UILabel>("Sprite/tipTxt", t);

		tipBg = ObjectUtil.Find<UISprite>("Sprite/tipBg", t);

		base.Initialite(buttonType, tips);

	}

	protected override void OnCellDestroyed()
	{
		bg = null;

		serverBox = null;

		beginGame = null;

		instructionBN = null;

		accountBN = null;

		loginAction = null;

		logo = null;

		versionTxt = null;

		tipTxt = null;

		tipBg = null;

		base.OnCellDestroyed();
	}
}
