/// <summary>
/// Loads a prefab and caches one label, descTxt, before running the base setup; this class has no
/// teardown override of its own.
/// </summary>
public class BasePopTipUI : UIBase
{
    public UILabel descTxt;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/PopTipUI", uiTransform, true);
        //find components
        this.descTxt = ObjectUtil.Find<UILabel>("descTxt", uiTransform);
        base.Initialite(buttonType, tips);
    }
}
