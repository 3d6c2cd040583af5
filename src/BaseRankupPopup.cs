/// <summary>
/// Loads a popup prefab and caches two info blocks, each with a hero sprite and a class sprite. It
/// also caches an attribute group with two cells, a skill block with two labels and an icon, and a
/// close button whose click goes to ButtonClickHandler. Containers and their children are fetched
/// separately, and each child's path includes its container's name. The class has no
/// OnCellDestroyed override.
/// </summary>
public class BaseRankupPopup : UIBase
{
    public UISprite bg;
    public UnityEngine.Transform info1;
    public UISprite heroImg1;
    public UISprite classIcon1;
    public UnityEngine.Transform info2;
    public UISprite heroImg2;
    public UISprite classIcon2;
    public UIGroup attrGroup;
    public UIEventListener attrgcell0;
    public UIEventListener attrgcell1;
    public UIZoomButton closeBN;

    public UIEventListener closeBNListener;
    public UnityEngine.Transform skillSpt;
    public UILabel skillDescTxt;
    public UILabel skillTxt;
    public UIItemIcon skillIcon;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform uiTransform = this.transform;
        this.LoadUIPrefab((this.assetId != null) ? this.assetId : "UI/UIPrefabs/RankupPopup", uiTransform, true);
        //find components
        this.bg = ObjectUtil.Find<UISprite>("bg", uiTransform);
        // The paths pair heroImg1 and classIcon1 with info1, and the variants ending in 2 with
        // info2, so each sprite is looked up only under its own block.
        this.info1 = ObjectUtil.Find<UnityEngine.Transform>("info1", uiTransform);
        this.heroImg1 = ObjectUtil.Find<UISprite>("info1/heroImg1", uiTransform);
        this.classIcon1 = ObjectUtil.Find<UISprite>("info1/classIcon1", uiTransform);
        this.info2 = ObjectUtil.Find<UnityEngine.Transform>("info2", uiTransform);
        this.heroImg2 = ObjectUtil.Find<UISprite>("info2/heroImg2", uiTransform);
        this.classIcon2 = ObjectUtil.Find<UISprite>("info2/classIcon2", uiTransform);
        this.attrGroup = ObjectUtil.Find<UIGroup>("attrGroup", uiTransform);
        // The attribute cells are fetched as existing listeners and get no click handler here.
        this.attrgcell0 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell0", uiTransform);
        this.attrgcell1 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell1", uiTransform);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", uiTransform);
        // A missing closeBN leaves closeBNListener null and skips the click binding.
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // The skill labels and icon are resolved through skillSpt, so renaming that node breaks
        // all three lookups.
        this.skillSpt = ObjectUtil.Find<UnityEngine.Transform>("skillSpt", uiTransform);
        this.skillDescTxt = ObjectUtil.Find<UILabel>("skillSpt/skillDescTxt", uiTransform);
        this.skillTxt = ObjectUtil.Find<UILabel>("skillSpt/skillTxt", uiTransform);
        this.skillIcon = ObjectUtil.Find<UIItemIcon>("skillSpt/skillIcon", uiTransform);
        // The base setup runs after every lookup and the single button binding.
        base.Initialite(buttonType, tips);
    }
}
