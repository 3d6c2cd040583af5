/*
 * Loads the panel prefab and routes clicks on its single btn to ButtonClickHandler. No
 * OnCellDestroyed override exists here, so btn is not cleared by this class.
 */
using UnityEngine;

public class BaseKaelPanel : UIBase
{
	public UIZoomButton btn;
	public UIEventListener btnListener;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/KaelPanel", root, true);

		btn = ObjectUtil.Find<UIZoomButton> ("btn", root);
		if (btn != null) {
			btnListener = UIEventListener.Get (btn.gameObject);

			btnListener.onClick = ButtonClickHandler;
		}
		base.Initialite (buttonType, tips);
	}
}
