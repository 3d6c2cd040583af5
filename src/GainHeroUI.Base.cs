/*
 * Binds the hero-acquired screen. Initialite loads its prefab and caches nodes from two groups:
 * startGroup, holding the card, name, stars, hero image, skill icons and exchange label, and
 * StaticGroup, holding an actor loader and a panel of labels with an OK button. It also caches a
 * background texture, a mesh filter and a particle effect. Both OK buttons route clicks to
 * ButtonClickHandler. Base initialisation follows the lookups, and OnCellDestroyed clears the
 * cached components before the base teardown.
 */
using UnityEngine;

public class BaseGainHeroUI : UIBase {
    public UIPanel startGroup;
    public UITexture heroCard;
    public UILabel nameTxt2;
    public UIHeroStar heroStar1;
    public UITexture heroImage;
    public UIGroup skillIconShow;
    public UIEventListener skillIcongcell2;
    public UIEventListener skillIcongcell3;
    public UIEventListener skillIcongcell0;
    public UIEventListener skillIcongcell1;
    public UISprite cardIcon;
    public UIZoomButton okBtn2;
    public UIEventListener okBtn2Listener;
    public UILabel exchangeLabel;
    public UITexture bg;
    public Transform staticGroup;
    public UIActorLoader heroRender;
    public UIPanel panel;
    public UILabel peiyinTxt;
    public UILabel heroName;
    public UIZoomButton okBtn;
    public UIEventListener okBtnListener;
    public UILabel titleLabel;
    public MeshFilter beijjng1;
    public ParticleShow uI_kapaiguang_001;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/GainHeroUI", parent, true);
        startGroup = ObjectUtil.Find<UIPanel>("startGroup", parent);
        heroCard = ObjectUtil.Find<UITexture>("startGroup/heroCard", parent);
        nameTxt2 = ObjectUtil.Find<UILabel>("startGroup/nameTxt2", parent);
        heroStar1 = ObjectUtil.Find<UIHeroStar>("startGroup/heroStar1", parent);
        heroImage = ObjectUtil.Find<UITexture>("startGroup/heroImage", parent);
        skillIconShow = ObjectUtil.Find<UIGroup>("startGroup/skillIconShow", parent);
        // The four skill icon cells are looked up directly as UIEventListener components rather
        // than created through UIEventListener.Get, and no click handler is assigned to them here.
        skillIcongcell2 = ObjectUtil.Find<UIEventListener>("startGroup/skillIconShow/skillIcongcell2", parent);
        skillIcongcell3 = ObjectUtil.Find<UIEventListener>("startGroup/skillIconShow/skillIcongcell3", parent);
        skillIcongcell0 = ObjectUtil.Find<UIEventListener>("startGroup/skillIconShow/skillIcongcell0", parent);
        skillIcongcell1 = ObjectUtil.Find<UIEventListener>("startGroup/skillIconShow/skillIcongcell1", parent);
        cardIcon = ObjectUtil.Find<UISprite>("startGroup/cardIcon", parent);
        // The node is OkBtn2 with a capital O. okBtn2 and okBtn below both feed the same
        // ButtonClickHandler, so telling them apart is left to that handler.
        okBtn2 = ObjectUtil.Find<UIZoomButton>("startGroup/OkBtn2", parent);
        if (okBtn2 != null) {
            okBtn2Listener = UIEventListener.Get(okBtn2.gameObject);
            okBtn2Listener.onClick = this.ButtonClickHandler;
        }

        exchangeLabel = ObjectUtil.Find<UILabel>("startGroup/exchangeLabel", parent);
        bg = ObjectUtil.Find<UITexture>("bg", parent);
        // StaticGroup is capitalised in the prefab, while startGroup above is not. The Panel,
        // HeroName, OkBtn and TitleLabel children below follow the same capitalised style.
        staticGroup = ObjectUtil.Find<Transform>("StaticGroup", parent);
        heroRender = ObjectUtil.Find<UIActorLoader>("StaticGroup/heroRender", parent);
        panel = ObjectUtil.Find<UIPanel>("StaticGroup/Panel", parent);
        peiyinTxt = ObjectUtil.Find<UILabel>("StaticGroup/Panel/peiyinTxt", parent);
        heroName = ObjectUtil.Find<UILabel>("StaticGroup/Panel/HeroName", parent);
        okBtn = ObjectUtil.Find<UIZoomButton>("StaticGroup/Panel/OkBtn", parent);
        if (okBtn != null) {
            okBtnListener = UIEventListener.Get(okBtn.gameObject);
            okBtnListener.onClick = this.ButtonClickHandler;
        }

        titleLabel = ObjectUtil.Find<UILabel>("StaticGroup/Panel/TitleLabel", parent);
        // The mesh filter lives under a node outside both groups and is found by its full path
        // from the popup's own transform.
        beijjng1 = ObjectUtil.Find<MeshFilter>("UI_wujianghuode_beijing2_1/beijjng1", parent);
        // The particle effect is looked up as a ParticleShow component on a top-level node.
        uI_kapaiguang_001 = ObjectUtil.Find<ParticleShow>("UI_kapaiguang_001", parent);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.startGroup = null;
        this.heroCard = null;
        this.nameTxt2 = null;
        this.heroStar1 = null;
        this.heroImage = null;
        this.skillIconShow = null;
        this.skillIcongcell2 = null;
        this.skillIcongcell3 = null;
        this.skillIcongcell0 = null;
        this.skillIcongcell1 = null;
        this.cardIcon = null;
        this.okBtn2 = null;
        this.exchangeLabel = null;
        this.bg = null;
        this.staticGroup = null;
        this.heroRender = null;
        this.panel = null;
        this.peiyinTxt = null;
        this.heroName = null;
        this.okBtn = null;
        this.titleLabel = null;
        this.beijjng1 = null;
        this.uI_kapaiguang_001 = null;
        base.OnCellDestroyed();
        }
}
