/*
 * Binds a popup showing two item icons. The source icon (descIcon) and the target icon (toIcon)
 * each have Icon, Quality and TexImg children. It also binds cost and name labels, plus ok and
 * close buttons routed to ButtonClickHandler. Only Initialite is overridden and there is no
 * OnCellDestroyed of its own, so these fields are not cleared by this class.
 */
using UnityEngine;

public class BaseChipSynthesisPop : UIBase
{
    public UILabel costNumTxt;
    public UILabel costTxt;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public UILabel nameTxt;
    public UIItemIcon descIcon;
    public UISprite icon;
    public UISprite quality;
    public UITexture texImg;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIItemIcon toIcon;
    public UISprite icon1;
    public UISprite quality1;
    public UITexture texImg1;
    public UILabel numTxt1;
    public UILabel tonameTxt;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        // A null assetId selects the default ChipSynthesisPop prefab, which is loaded before any
        // lookup so the paths below resolve under t.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/ChipSynthesisPop", t, true);
        this.costNumTxt = ObjectUtil.Find<UILabel>("costNumTxt", t);
        this.costTxt = ObjectUtil.Find<UILabel>("costTxt", t);
        this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", t);
        // okBN is wired only when found, and shares the click handler with closeBN.
        if (this.okBN != null)
        {
            this.okBNListener = UIEventListener.Get(this.okBN.gameObject);
            this.okBNListener.onClick = this.ButtonClickHandler;
        }
        this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
        this.descIcon = ObjectUtil.Find<UIItemIcon>("descIcon", t);
        // The child names Icon, Quality and TexImg appear under both descIcon and toIcon; the
        // parent prefix in the path keeps them apart, and the 1 suffix marks the toIcon set.
        this.icon = ObjectUtil.Find<UISprite>("descIcon/Icon", t);
        this.quality = ObjectUtil.Find<UISprite>("descIcon/Quality", t);
        this.texImg = ObjectUtil.Find<UITexture>("descIcon/TexImg", t);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        this.toIcon = ObjectUtil.Find<UIItemIcon>("toIcon", t);
        this.icon1 = ObjectUtil.Find<UISprite>("toIcon/Icon", t);
        this.quality1 = ObjectUtil.Find<UISprite>("toIcon/Quality", t);
        this.texImg1 = ObjectUtil.Find<UITexture>("toIcon/TexImg", t);
        // numTxt1 and tonameTxt are looked up at the top level, not under toIcon.
        this.numTxt1 = ObjectUtil.Find<UILabel>("numTxt1", t);
        this.tonameTxt = ObjectUtil.Find<UILabel>("tonameTxt", t);
        base.Initialite(buttonType, tips);
    }
}
