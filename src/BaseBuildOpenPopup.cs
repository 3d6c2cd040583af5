/// <summary>
/// Sets up a popup view from a prefab. Initialite loads the prefab under this transform and finds a
/// background holder with its sprite, an ok button, two labels, an icon holder and one nested
/// transform. It wires the button's clicks to the inherited handler and then runs the base setup.
/// OnCellDestroyed clears the found references.
/// </summary>
public class BaseBuildOpenPopup : UIBase {
    public UnityEngine.Transform tipBg;
    public UISprite bg;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public UILabel descTxt;
    public UILabel titleTxt;
    public UnityEngine.Transform buildIcon;
    public UnityEngine.Transform uI_zhandoushengli_zhu;
    public BaseBuildOpenPopup() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/BuildOpenPopup" : assetId, a, true);
        this.tipBg = ObjectUtil.Find<UnityEngine.Transform>("tipBg", a);
        this.bg = ObjectUtil.Find<UISprite>("tipBg/bg", a);
        this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", a);
        // The button may be absent. In that case no listener is made, and okBNListener keeps
        // whatever value it had.
        if (this.okBN != null) {
            this.okBNListener = UIEventListener.Get(this.okBN.gameObject);
            this.okBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.descTxt = ObjectUtil.Find<UILabel>("descTxt", a);
        this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", a);
        this.buildIcon = ObjectUtil.Find<UnityEngine.Transform>("buildIcon", a);
        this.uI_zhandoushengli_zhu = ObjectUtil.Find<UnityEngine.Transform>("GameObject/UI_zhandoushengli_zhu", a);
        // This call comes last, so the base setup runs with every field above already assigned,
        // including any left null by a missing child.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.tipBg = null;
        this.bg = null;
        this.okBN = null;
        this.descTxt = null;
        this.titleTxt = null;
        this.buildIcon = null;
        this.uI_zhandoushengli_zhu = null;
        base.OnCellDestroyed();
    }
}
