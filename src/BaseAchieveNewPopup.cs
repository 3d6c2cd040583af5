/*
 * Builds an achievement popup view: loads the prefab at assetId (or the built-in path when assetId
 * is null), binds its "Sprite" child, then hands over to UIBase; teardown clears that reference.
 */
using UnityEngine;

public class BaseAchieveNewPopup : UIBase
{
	public UISprite sprite;

	public BaseAchieveNewPopup() : base()
	{
	}

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		Transform viewTransform = base.transform;
		this.LoadUIPrefab( base.assetId != null ? base.assetId : "UI/UIPrefabs/AchieveNewPopup", viewTransform, true);
		sprite = ObjectUtil.Find<UISprite>("Sprite", viewTransform);
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		sprite = null;
		base.OnCellDestroyed();
	}
}
