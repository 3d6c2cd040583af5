/// <summary>
/// Loads a prefab holding a texture and a sprite, caches both, and clears them again in
/// OnCellDestroyed before the base teardown.
/// </summary>
public class BasePrePopUp : UIBase
{
    public UITexture prebg;
    public UISprite bg;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PrePopUp", uiTransform, true);
        //find components
        this.prebg = ObjectUtil.Find<UITexture>("prebg", uiTransform);
        this.bg = ObjectUtil.Find<UISprite>("bg", uiTransform);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed()
    {
        this.prebg = null;
        this.bg = null;
        base.OnCellDestroyed();
    }
}
