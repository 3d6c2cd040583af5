/// <summary>
/// Sets up a detail view from a prefab and keeps references to its parts: loose labels and sprites,
/// a fight button, a scrolling list, and the groups sweepHide, npcToolTip, starSpt, eliteSpt and
/// npcList with their children. Initialite finds each part by child path under this transform. The
/// five buttons share one inherited click handler. OnCellDestroyed clears every found reference
/// before the base teardown.
/// </summary>
public class BaseCampaignDetailUI : UIBase {
    public UILabel des;
    public UILabel physicalPowerText;
    public UILabel enemyText;
    public UILabel ownText;
    public UIZoomButton fightBtn;
    /// <summary>
    /// This field is set only when fightBtn is found. The same pattern holds for each listener
    /// field below.
    /// </summary>
    public UIEventListener fightBtnListener;
    public UILabel levelName;
    public UILabel physicalPowerNum;
    public UnityEngine.Transform sweepHide;
    public UIZoomButton tenBtn;
    public UIEventListener tenBtnListener;
    public UIZoomButton oneBtn;
    public UIEventListener oneBtnListener;
    public UILabel wipeOutNum;
    public UILabel wipeOutText;
    public NpcToolTip npcToolTip;
    public UIHeroIcon heroIcon;
    public UILabel npcnameTxt;
    public UILoopDraggablePanel list;
    public UnityEngine.Transform starSpt;
    public UISprite star1;
    public UISprite star3;
    public UISprite star2;
    public UISprite bgSpt;
    public UnityEngine.Transform eliteSpt;
    public UILabel dailyLeftTime;
    public UIZoomButton buyTime;
    public UIEventListener buyTimeListener;
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UIGroup npcList;
    public UIGroupContents npcgcell3;
    public UIGroupContents npcgcell4;
    public UIGroupContents npcgcell2;
    public UIGroupContents npcgcell0;
    public UIGroupContents npcgcell1;
    public BaseCampaignDetailUI() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        // A null assetId falls back to the default prefab path. Every lookup after this searches
        // under transform a.
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/CampaignDetailUI" : assetId, a, true);
        this.des = ObjectUtil.Find<UILabel>("des", a);
        this.physicalPowerText = ObjectUtil.Find<UILabel>("physicalPowerText", a);
        this.enemyText = ObjectUtil.Find<UILabel>("enemyText", a);
        this.ownText = ObjectUtil.Find<UILabel>("ownText", a);
        this.fightBtn = ObjectUtil.Find<UIZoomButton>("fightBtn", a);
        if (this.fightBtn != null) {
            this.fightBtnListener = UIEventListener.Get(this.fightBtn.gameObject);
            // All five buttons here get the same ButtonClickHandler. Through NGUI's VoidDelegate
            // it receives the clicked GameObject, so it must tell fightBtn, tenBtn, oneBtn,
            // buyTime and btnReturn apart by that object.
            this.fightBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.levelName = ObjectUtil.Find<UILabel>("levelName", a);
        this.physicalPowerNum = ObjectUtil.Find<UILabel>("physicalPowerNum", a);
        this.sweepHide = ObjectUtil.Find<UnityEngine.Transform>("sweepHide", a);
        // tenBtn and oneBtn sit under sweepHide, so while that object is inactive neither button
        // nor the two sweep labels can show.
        this.tenBtn = ObjectUtil.Find<UIZoomButton>("sweepHide/tenBtn", a);
        if (this.tenBtn != null) {
            this.tenBtnListener = UIEventListener.Get(this.tenBtn.gameObject);
            this.tenBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.oneBtn = ObjectUtil.Find<UIZoomButton>("sweepHide/oneBtn", a);
        if (this.oneBtn != null) {
            this.oneBtnListener = UIEventListener.Get(this.oneBtn.gameObject);
            this.oneBtnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.wipeOutNum = ObjectUtil.Find<UILabel>("sweepHide/wipeOutNum", a);
        this.wipeOutText = ObjectUtil.Find<UILabel>("sweepHide/wipeOutText", a);
        this.npcToolTip = ObjectUtil.Find<NpcToolTip>("npcToolTip", a);
        // heroIcon and npcnameTxt are children of npcToolTip. They are found by full path from a,
        // not through the npcToolTip component.
        this.heroIcon = ObjectUtil.Find<UIHeroIcon>("npcToolTip/HeroIcon", a);
        this.npcnameTxt = ObjectUtil.Find<UILabel>("npcToolTip/npcnameTxt", a);
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("list", a);
        // list is dereferenced with no null check, so the prefab must contain a child named list.
        // Otherwise Initialite throws here, before base.Initialite runs.
        this.list.PrefabPath = "Cell/CampaignDetailUI_List_Cell";
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.starSpt = ObjectUtil.Find<UnityEngine.Transform>("starSpt", a);
        // Each star sprite sits inside a matching darkStar holder. The fields are assigned in the
        // order 1, 3, 2, which does not change which sprite each one gets.
        this.star1 = ObjectUtil.Find<UISprite>("starSpt/darkStar1/star1", a);
        this.star3 = ObjectUtil.Find<UISprite>("starSpt/darkStar3/star3", a);
        this.star2 = ObjectUtil.Find<UISprite>("starSpt/darkStar2/star2", a);
        this.bgSpt = ObjectUtil.Find<UISprite>("bgSpt", a);
        this.eliteSpt = ObjectUtil.Find<UnityEngine.Transform>("eliteSpt", a);
        // dailyLeftTime and buyTime are children of eliteSpt and cannot show while eliteSpt's
        // object is inactive.
        this.dailyLeftTime = ObjectUtil.Find<UILabel>("eliteSpt/dailyLeftTime", a);
        this.buyTime = ObjectUtil.Find<UIZoomButton>("eliteSpt/buyTime", a);
        if (this.buyTime != null) {
            this.buyTimeListener = UIEventListener.Get(this.buyTime.gameObject);
            this.buyTimeListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // The return button is nested under a child named Sprite. If it is absent,
        // btnReturnListener is not set.
        this.btnReturn = ObjectUtil.Find<UIZoomButton>("Sprite/btnReturn", a);
        if (this.btnReturn != null) {
            this.btnReturnListener = UIEventListener.Get(this.btnReturn.gameObject);
            this.btnReturnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.npcList = ObjectUtil.Find<UIGroup>("npcList", a);
        // The five npc cells are found in the order 3, 4, 2, 0, 1, but each field's number matches
        // its cell name, so npcgcell0 is cell 0.
        this.npcgcell3 = ObjectUtil.Find<UIGroupContents>("npcList/npcgcell3", a);
        this.npcgcell4 = ObjectUtil.Find<UIGroupContents>("npcList/npcgcell4", a);
        this.npcgcell2 = ObjectUtil.Find<UIGroupContents>("npcList/npcgcell2", a);
        this.npcgcell0 = ObjectUtil.Find<UIGroupContents>("npcList/npcgcell0", a);
        this.npcgcell1 = ObjectUtil.Find<UIGroupContents>("npcList/npcgcell1", a);
        // This call comes last, so the base setup sees every field above, including any left null
        // by a missing child.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        // Clears all 31 found references, then runs the base teardown.
        this.des = null;
        this.physicalPowerText = null;
        this.enemyText = null;
        this.ownText = null;
        this.fightBtn = null;
        this.levelName = null;
        this.physicalPowerNum = null;
        this.sweepHide = null;
        this.tenBtn = null;
        this.oneBtn = null;
        this.wipeOutNum = null;
        this.wipeOutText = null;
        this.npcToolTip = null;
        this.heroIcon = null;
        this.npcnameTxt = null;
        this.list = null;
        this.starSpt = null;
        this.star1 = null;
        this.star3 = null;
        this.star2 = null;
        this.bgSpt = null;
        this.eliteSpt = null;
        this.dailyLeftTime = null;
        this.buyTime = null;
        this.btnReturn = null;
        this.npcList = null;
        this.npcgcell3 = null;
        this.npcgcell4 = null;
        this.npcgcell2 = null;
        this.npcgcell0 = null;
        this.npcgcell1 = null;
        base.OnCellDestroyed();
    }
}
