/*
 * Loads the second login prefab, wires its beginGame button to ButtonClickHandler, binds the
 * background texture, and nulls both in OnCellDestroyed.
 */
using UnityEngine;

public class BaseLoginUI2 : UIBase
{
	public UIZoomButton beginGame;
	public UIEventListener beginGameListener;
	public UITexture bg;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/LoginUI2", root, true);

		// If beginGame is missing, its listener stays null and no click handling is set up.
		beginGame = ObjectUtil.Find<UIZoomButton> ("beginGame", root);
		if (beginGame != null) {
			beginGameListener = UIEventListener.Get (beginGame.gameObject);

			beginGameListener.onClick = ButtonClickHandler;
		}

		bg = ObjectUtil.Find<UITexture> ("bg", root);
		base.Initialite (buttonType, tips);
	}

	protected override void OnCellDestroyed ()
	{
		beginGame = null;
		bg = null;
		base.OnCellDestroyed ();
	}
}
