/*
 * Loads the login prefab and binds the background, the logo area, a particle effect, the version
 * label and four buttons. The serverBox, beginGame, instruction and account buttons each send
 * their clicks to ButtonClickHandler when found. OnCellDestroyed nulls the widget fields before
 * the base teardown.
 */
using UnityEngine;

public class BaseLoginUI : UIBase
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
	/// <summary>
	/// The particle effect is bound as a ParticleShow component from the TX_denglu_001 node under
	/// LoginAction.
	/// </summary>
	public ParticleShow tX_denglu_001;
	public UILabel versionTxt;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/LoginUI", root, true);

		bg = ObjectUtil.Find<UITexture> ("bg", root);

		// serverBox is bound as a UIZoomButton, so it is clickable like the other three buttons
		// and shares their handler.
		serverBox = ObjectUtil.Find<UIZoomButton> ("serverBox", root);
		if (serverBox != null) {
			serverBoxListener = UIEventListener.Get (serverBox.gameObject);

			serverBoxListener.onClick = ButtonClickHandler;
		}

		beginGame = ObjectUtil.Find<UIZoomButton> ("beginGame", root);
		if (beginGame != null) {
			beginGameListener = UIEventListener.Get (beginGame.gameObject);

			beginGameListener.onClick = ButtonClickHandler;
		}

		// The instruction and account buttons, and later versionTxt, are all children of a node
		// named Sprite.
		instructionBN = ObjectUtil.Find<UIZoomButton> ("Sprite/instructionBN", root);
		if (instructionBN != null) {
			instructionBNListener = UIEventListener.Get (instructionBN.gameObject);

			instructionBNListener.onClick = ButtonClickHandler;
		}

		accountBN = ObjectUtil.Find<UIZoomButton> ("Sprite/accountBN", root);
		if (accountBN != null) {
			accountBNListener = UIEventListener.Get (accountBN.gameObject);

			accountBNListener.onClick = ButtonClickHandler;
		}

		// loginAction is the parent of both logo and the particle effect, so its paths prefix
		// theirs.
		loginAction = ObjectUtil.Find<Transform> ("LoginAction", root);

		logo = ObjectUtil.Find<UITexture> ("LoginAction/logo", root);

		tX_denglu_001 = ObjectUtil.Find<ParticleShow> ("LoginAction/TX_denglu_001", root);

		versionTxt = ObjectUtil.Find<UILabel> ("Sprite/versionTxt", root);
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// The four listener fields are not cleared here; only the components are.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		bg = null;
		serverBox = null;
		beginGame = null;
		instructionBN = null;
		accountBN = null;
		loginAction = null;
		logo = null;
		tX_denglu_001 = null;
		versionTxt = null;
		base.OnCellDestroyed ();
	}
}
