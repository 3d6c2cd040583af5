/*
 * Loads the SDK login prefab, binds its background texture into bg, and clears it again in
 * OnCellDestroyed.
 */
using UnityEngine;

public class BaseLoginSDKUI : UIBase
{
	public UITexture bg;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/LoginSDKUI", root, true);

		bg = ObjectUtil.Find<UITexture> ("bg", root);
		base.Initialite (buttonType, tips);
	}

	protected override void OnCellDestroyed ()
	{
		bg = null;
		base.OnCellDestroyed ();
	}
}
