/*
 * Loads the loading screen prefab and binds its background texture, progress slider, two text
 * sprites and a tip label. It has no buttons, so no click handlers are set. OnCellDestroyed clears
 * all five fields.
 */
using UnityEngine;

public class BaseLoadingUI : UIBase
{
	public UITexture bg;
	public UISlider progressbar;
	public UISprite txt1;
	public UISprite txt2;
	public UILabel tipTxt;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/LoadingUI", root, true);

		bg = ObjectUtil.Find<UITexture> ("bg", root);

		progressbar = ObjectUtil.Find<UISlider> ("progressbar", root);

		// txt1 and txt2 sit under a node named GameObject, so the path must include that parent.
		txt1 = ObjectUtil.Find<UISprite> ("GameObject/txt1", root);

		txt2 = ObjectUtil.Find<UISprite> ("GameObject/txt2", root);

		tipTxt = ObjectUtil.Find<UILabel> ("tipTxt", root);
		base.Initialite (buttonType, tips);
	}

	protected override void OnCellDestroyed ()
	{
		bg = null;
		progressbar = null;
		txt1 = null;
		txt2 = null;
		tipTxt = null;
		base.OnCellDestroyed ();
	}
}
