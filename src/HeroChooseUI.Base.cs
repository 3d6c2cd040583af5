/*
 * Binds the hero selection screen to its prefab. Initialite loads it and caches five tabs, a
 * looping hero list, and five fixed hero slots, each with a class icon, a background and a lock
 * sprite. It also caches a guide tip with its labels and the battle number labels. Clicks from the
 * fight, OK, talent, summon and close buttons go to ButtonClickHandler, list content updates go to
 * OnContentUpdate, and base initialisation runs last. OnCellDestroyed clears the cached references
 * before the base teardown.
 */
using UnityEngine;

public class BaseHeroChooseUI : UIBase {
    public UIGroup options;
    public TabRender tab0;
    public TabRender tab1;
    public TabRender tab4;
    public TabRender tab2;
    public TabRender tab3;
    public UIZoomButton fightBtn;
    public UIEventListener fightBtnListener;
    public UILoopDraggablePanel list;
    public UILabel tipTxt;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public UIZoomButton talentBN;
    public UIEventListener talentBNListener;
    public UIZoomButton summonBN;
    public UIEventListener summonBNListener;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIGroup heroList;
    public UIEventListener herogcell3;
    public UISprite classImg;
    public UISprite showbg;
    public UISprite lockSpt;
    public UIEventListener herogcell4;
    public UISprite classImg1;
    public UISprite showbg1;
    public UISprite lockSpt1;
    public UIEventListener herogcell2;
    public UISprite classImg2;
    public UISprite showbg2;
    public UISprite lockSpt2;
    public UIEventListener herogcell0;
    public UISprite classImg3;
    public UISprite showbg3;
    public UISprite lockSpt3;
    public UIEventListener herogcell1;
    public UISprite classImg4;
    public UISprite showbg4;
    public UISprite lockSpt4;
    public Transform guideTip;
    public UILabel guideTipTxt2;
    public UILabel a1;
    public UILabel a2;
    public UILabel a3;
    public UILabel a4;
    public UILabel battleTitle;
    public UILabel battleNum;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/HeroChooseUI", parent, true);
        options = ObjectUtil.Find<UIGroup>("options", parent);
        // Tabs are fetched in the order 0, 1, 4, 2, 3. Each is an independent lookup, so the order
        // does not change which node lands in which field.
        tab0 = ObjectUtil.Find<TabRender>("options/tab0", parent);
        tab1 = ObjectUtil.Find<TabRender>("options/tab1", parent);
        tab4 = ObjectUtil.Find<TabRender>("options/tab4", parent);
        tab2 = ObjectUtil.Find<TabRender>("options/tab2", parent);
        tab3 = ObjectUtil.Find<TabRender>("options/tab3", parent);
        fightBtn = ObjectUtil.Find<UIZoomButton>("fightBtn", parent);
        // Each button block is skipped when its node is absent, so a prefab without, for example,
        // talentBN still gets its other buttons wired.
        if (fightBtn != null) {
            fightBtnListener = UIEventListener.Get(fightBtn.gameObject);
            fightBtnListener.onClick = this.ButtonClickHandler;
        }

        list = ObjectUtil.Find<UILoopDraggablePanel>("list", parent);
        // Unlike the buttons, the list is dereferenced without a null check, so the prefab must
        // have a top-level list node.
        list.PrefabPath = "Cell/HeroChooseUI_List_Cell" ;
        list.onContentUpdate += this.OnContentUpdate;
        // tipTxt is a top-level label, separate from the guideTip group further down.
        tipTxt = ObjectUtil.Find<UILabel>("tipTxt", parent);
        okBN = ObjectUtil.Find<UIZoomButton>("okBN", parent);
        if (okBN != null) {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }

        talentBN = ObjectUtil.Find<UIZoomButton>("talentBN", parent);
        if (talentBN != null) {
            talentBNListener = UIEventListener.Get(talentBN.gameObject);
            talentBNListener.onClick = this.ButtonClickHandler;
        }

        summonBN = ObjectUtil.Find<UIZoomButton>("summonBN", parent);
        if (summonBN != null) {
            summonBNListener = UIEventListener.Get(summonBN.gameObject);
            summonBNListener.onClick = this.ButtonClickHandler;
        }

        // closeBN is nested under a node named Sprite, not at the top level like the other
        // buttons.
        closeBN = ObjectUtil.Find<UIZoomButton>("Sprite/closeBN", parent);
        if (closeBN != null) {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }

        heroList = ObjectUtil.Find<UIGroup>("heroList", parent);
        // The slot cells are UIEventListener components found directly, not through
        // UIEventListener.Get, and no onClick is assigned to them here.
        herogcell3 = ObjectUtil.Find<UIEventListener>("heroList/herogcell3", parent);
        // Sprite suffixes do not follow the cell numbers. herogcell3 gives classImg, showbg and
        // lockSpt; herogcell4 gives the 1 suffix, herogcell2 the 2, herogcell0 the 3 and
        // herogcell1 the 4. For example, slot 0's lock sprite is lockSpt3. Each class icon sits
        // one level deeper, under heroIcon.
        classImg = ObjectUtil.Find<UISprite>("heroList/herogcell3/heroIcon/classImg", parent);
        showbg = ObjectUtil.Find<UISprite>("heroList/herogcell3/showbg", parent);
        lockSpt = ObjectUtil.Find<UISprite>("heroList/herogcell3/lockSpt", parent);
        herogcell4 = ObjectUtil.Find<UIEventListener>("heroList/herogcell4", parent);
        classImg1 = ObjectUtil.Find<UISprite>("heroList/herogcell4/heroIcon/classImg", parent);
        showbg1 = ObjectUtil.Find<UISprite>("heroList/herogcell4/showbg", parent);
        lockSpt1 = ObjectUtil.Find<UISprite>("heroList/herogcell4/lockSpt", parent);
        herogcell2 = ObjectUtil.Find<UIEventListener>("heroList/herogcell2", parent);
        classImg2 = ObjectUtil.Find<UISprite>("heroList/herogcell2/heroIcon/classImg", parent);
        showbg2 = ObjectUtil.Find<UISprite>("heroList/herogcell2/showbg", parent);
        lockSpt2 = ObjectUtil.Find<UISprite>("heroList/herogcell2/lockSpt", parent);
        herogcell0 = ObjectUtil.Find<UIEventListener>("heroList/herogcell0", parent);
        classImg3 = ObjectUtil.Find<UISprite>("heroList/herogcell0/heroIcon/classImg", parent);
        showbg3 = ObjectUtil.Find<UISprite>("heroList/herogcell0/showbg", parent);
        lockSpt3 = ObjectUtil.Find<UISprite>("heroList/herogcell0/lockSpt", parent);
        herogcell1 = ObjectUtil.Find<UIEventListener>("heroList/herogcell1", parent);
        classImg4 = ObjectUtil.Find<UISprite>("heroList/herogcell1/heroIcon/classImg", parent);
        showbg4 = ObjectUtil.Find<UISprite>("heroList/herogcell1/showbg", parent);
        lockSpt4 = ObjectUtil.Find<UISprite>("heroList/herogcell1/lockSpt", parent);
        // guideTip is cached as a Transform, while its five labels are separate UILabel fields.
        guideTip = ObjectUtil.Find<Transform>("guideTip", parent);
        guideTipTxt2 = ObjectUtil.Find<UILabel>("guideTip/guideTipTxt2", parent);
        a1 = ObjectUtil.Find<UILabel>("guideTip/a1", parent);
        a2 = ObjectUtil.Find<UILabel>("guideTip/a2", parent);
        a3 = ObjectUtil.Find<UILabel>("guideTip/a3", parent);
        a4 = ObjectUtil.Find<UILabel>("guideTip/a4", parent);
        // Both labels sit under a node named battleNum, so the battleNum field holds the inner
        // label, not that parent node.
        battleTitle = ObjectUtil.Find<UILabel>("battleNum/battleTitle", parent);
        battleNum = ObjectUtil.Find<UILabel>("battleNum/battleNum", parent);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.options = null;
        this.tab0 = null;
        this.tab1 = null;
        this.tab4 = null;
        this.tab2 = null;
        this.tab3 = null;
        this.fightBtn = null;
        this.list = null;
        this.tipTxt = null;
        this.okBN = null;
        this.talentBN = null;
        this.summonBN = null;
        this.closeBN = null;
        this.heroList = null;
        this.herogcell3 = null;
        this.classImg = null;
        this.showbg = null;
        this.lockSpt = null;
        this.herogcell4 = null;
        this.classImg1 = null;
        this.showbg1 = null;
        this.lockSpt1 = null;
        this.herogcell2 = null;
        this.classImg2 = null;
        this.showbg2 = null;
        this.lockSpt2 = null;
        this.herogcell0 = null;
        this.classImg3 = null;
        this.showbg3 = null;
        this.lockSpt3 = null;
        this.herogcell1 = null;
        this.classImg4 = null;
        this.showbg4 = null;
        this.lockSpt4 = null;
        this.guideTip = null;
        this.guideTipTxt2 = null;
        this.a1 = null;
        this.a2 = null;
        this.a3 = null;
        this.a4 = null;
        this.battleTitle = null;
        this.battleNum = null;
        base.OnCellDestroyed();
        }
}
