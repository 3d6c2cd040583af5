/*
 * Binds the guide dialogue view. Initialite loads its prefab and caches two talk areas: one under
 * panelContainer with a name label, and one under textContainer with a click prompt. It also
 * caches an actor loader, an NPC texture, a mask sprite and a Target arrow. No buttons are wired,
 * so this class registers no click handlers. Base initialisation follows the lookups, and
 * OnCellDestroyed clears the references.
 */
using UnityEngine;

public class BaseGuideTalk : UIBase {
    public UIAnchor rightAnchor;
    public UIPanel panelContainer;
    public Transform tipBg;
    public UILabel talkLabel;
    public UILabel nameTxt;
    public UIPanel textContainer;
    public UISprite tipBg2;
    public UILabel talkLabel2;
    public UILabel clickLabel1;
    public UIActorLoader heroRender;
    public UITexture npc;
    public UISprite mask;
    public Transform target;
    public UISprite arrow;
    public UISprite line;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/GuideTalk", parent, true);
        rightAnchor = ObjectUtil.Find<UIAnchor>("RightAnchor", parent);
        panelContainer = ObjectUtil.Find<UIPanel>("panelContainer", parent);
        // tipBg is kept as a bare Transform here, while tipBg2 below is taken as a UISprite.
        tipBg = ObjectUtil.Find<Transform>("panelContainer/tipBg", parent);
        talkLabel = ObjectUtil.Find<UILabel>("panelContainer/tipBg/talkLabel", parent);
        nameTxt = ObjectUtil.Find<UILabel>("panelContainer/tipBg/nameTxt", parent);
        textContainer = ObjectUtil.Find<UIPanel>("textContainer", parent);
        tipBg2 = ObjectUtil.Find<UISprite>("textContainer/tipBg2", parent);
        talkLabel2 = ObjectUtil.Find<UILabel>("textContainer/talkLabel2", parent);
        clickLabel1 = ObjectUtil.Find<UILabel>("textContainer/clickLabel1", parent);
        heroRender = ObjectUtil.Find<UIActorLoader>("heroRender", parent);
        npc = ObjectUtil.Find<UITexture>("npc", parent);
        mask = ObjectUtil.Find<UISprite>("mask", parent);
        // Target, Arrow and Line use the same child paths as the standalone guide arrow, so both
        // prefabs need that layout for these lookups to succeed.
        target = ObjectUtil.Find<Transform>("Target", parent);
        arrow = ObjectUtil.Find<UISprite>("Target/Arrow", parent);
        line = ObjectUtil.Find<UISprite>("Target/Line", parent);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.rightAnchor = null;
        this.panelContainer = null;
        this.tipBg = null;
        this.talkLabel = null;
        this.nameTxt = null;
        this.textContainer = null;
        this.tipBg2 = null;
        this.talkLabel2 = null;
        this.clickLabel1 = null;
        this.heroRender = null;
        this.npc = null;
        this.mask = null;
        this.target = null;
        this.arrow = null;
        this.line = null;
        base.OnCellDestroyed();
        }
}
