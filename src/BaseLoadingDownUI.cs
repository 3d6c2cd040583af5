/*
 * Loads the loading-download prefab and binds its background, progress slider, two buttons, two
 * labels, a picture group and a texture. rightBN and leftBN send their clicks to
 * ButtonClickHandler. The six picgcell fields are bound as listeners but get no click handler
 * here. OnCellDestroyed nulls every field it holds before the base cleanup.
 */
using UnityEngine;

public class BaseLoadingDownUI : UIBase
{
	public UISprite bg;
	public UISlider progressbar;
	public UIZoomButton rightBN;
	public UIEventListener rightBNListener;
	public UIZoomButton leftBN;
	public UIEventListener leftBNListener;
	public UILabel nameTxt;
	public UILabel tipTxt;
	public UIGroup picGroup;
	/// <summary>
	/// These are looked up as UIEventListener components directly, not created through
	/// UIEventListener.Get. Each is therefore set only if its node already carries a
	/// UIEventListener.
	/// </summary>
	public UIEventListener picgcell4;
	public UIEventListener picgcell5;
	public UIEventListener picgcell3;
	public UIEventListener picgcell0;
	public UIEventListener picgcell1;
	public UIEventListener picgcell2;
	public UITexture img;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/LoadingDownUI", root, true);

		bg = ObjectUtil.Find<UISprite> ("bg", root);

		progressbar = ObjectUtil.Find<UISlider> ("progressbar", root);

		// Both arrow buttons share ButtonClickHandler, and each is wired only if its node is
		// found.
		rightBN = ObjectUtil.Find<UIZoomButton> ("rightBN", root);
		if (rightBN != null) {
			rightBNListener = UIEventListener.Get (rightBN.gameObject);

			rightBNListener.onClick = ButtonClickHandler;
		}

		leftBN = ObjectUtil.Find<UIZoomButton> ("leftBN", root);
		if (leftBN != null) {
			leftBNListener = UIEventListener.Get (leftBN.gameObject);

			leftBNListener.onClick = ButtonClickHandler;
		}

		nameTxt = ObjectUtil.Find<UILabel> ("nameTxt", root);

		tipTxt = ObjectUtil.Find<UILabel> ("tipTxt", root);

		// picGroup is the UIGroup that parents all six picgcell nodes, as their picGroup/ paths
		// show.
		picGroup = ObjectUtil.Find<UIGroup> ("picGroup", root);

		// The cells are looked up in the order 4, 5, 3, 0, 1, 2, but each uses its own named path,
		// so every field still gets its matching node.
		picgcell4 = ObjectUtil.Find<UIEventListener> ("picGroup/picgcell4", root);

		picgcell5 = ObjectUtil.Find<UIEventListener> ("picGroup/picgcell5", root);

		picgcell3 = ObjectUtil.Find<UIEventListener> ("picGroup/picgcell3", root);

		picgcell0 = ObjectUtil.Find<UIEventListener> ("picGroup/picgcell0", root);

		picgcell1 = ObjectUtil.Find<UIEventListener> ("picGroup/picgcell1", root);

		picgcell2 = ObjectUtil.Find<UIEventListener> ("picGroup/picgcell2", root);

		img = ObjectUtil.Find<UITexture> ("img", root);
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// Only the listener fields for rightBN and leftBN keep their values; the picgcell listeners
	/// are cleared.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		bg = null;
		progressbar = null;
		rightBN = null;
		leftBN = null;
		nameTxt = null;
		tipTxt = null;
		picGroup = null;
		picgcell4 = null;
		picgcell5 = null;
		picgcell3 = null;
		picgcell0 = null;
		picgcell1 = null;
		picgcell2 = null;
		img = null;
		base.OnCellDestroyed ();
	}
}
