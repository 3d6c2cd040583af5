/*
 * Binds the battle-victory screen to its prefab. After loading it, Initialite caches the hero
 * cells, experience and gold tweens, level label, looping reward list, star nodes and buttons by
 * child path. It wires the info, replay and OK buttons to ButtonClickHandler and hooks the reward
 * list's content updates to OnContentUpdate. Base initialisation runs only after all of this, and
 * OnCellDestroyed clears the cached references before deferring to the base class.
 */
using UnityEngine;

public class BaseFightWinResultUI : UIBase {
    public Transform centerSpt;
    public UIGroup heroList;
    public UIGroupContents herogcell3;
    public UIGroupContents herogcell4;
    public UIGroupContents herogcell2;
    public UIGroupContents herogcell0;
    public UIGroupContents herogcell1;
    public Transform topSpt;
    public UISprite expBar;
    public UINumberTween expTxt;
    public UINumberTween goldTxt;
    public UIZoomButton infoBN;
    public UIEventListener infoBNListener;
    public UILabel lvTxt;
    public TweenAlpha bottomSpt;
    public UILoopDraggablePanel itemList;
    public UIZoomButton replayBN;
    public UIEventListener replayBNListener;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public Transform starshow;
    public Transform star2;
    public Transform star1;
    public Transform star3;
    public UISprite starbg1;
    public UISprite starbg2;
    public UISprite starbg3;
    public Transform winSpt;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/FightWinResultUI", parent, true);
        centerSpt = ObjectUtil.Find<Transform>("centerSpt", parent);
        heroList = ObjectUtil.Find<UIGroup>("centerSpt/heroList", parent);
        // The five hero cells are fetched out of index order (3, 4, 2, 0, 1). Each lookup is
        // independent, so the order has no effect on which node lands in which field.
        herogcell3 = ObjectUtil.Find<UIGroupContents>("centerSpt/heroList/herogcell3", parent);
        herogcell4 = ObjectUtil.Find<UIGroupContents>("centerSpt/heroList/herogcell4", parent);
        herogcell2 = ObjectUtil.Find<UIGroupContents>("centerSpt/heroList/herogcell2", parent);
        herogcell0 = ObjectUtil.Find<UIGroupContents>("centerSpt/heroList/herogcell0", parent);
        herogcell1 = ObjectUtil.Find<UIGroupContents>("centerSpt/heroList/herogcell1", parent);
        topSpt = ObjectUtil.Find<Transform>("topSpt", parent);
        expBar = ObjectUtil.Find<UISprite>("topSpt/expBar", parent);
        expTxt = ObjectUtil.Find<UINumberTween>("topSpt/expTxt", parent);
        goldTxt = ObjectUtil.Find<UINumberTween>("topSpt/goldTxt", parent);
        infoBN = ObjectUtil.Find<UIZoomButton>("topSpt/infoBN", parent);
        if (infoBN != null) {
            infoBNListener = UIEventListener.Get(infoBN.gameObject);
            // Assigning onClick replaces any delegate already on this listener rather than adding
            // to it, so each button has a single click target here.
            infoBNListener.onClick = this.ButtonClickHandler;
        }

        // The child node is spelled with a capital L, unlike the field.
        lvTxt = ObjectUtil.Find<UILabel>("topSpt/LvTxt", parent);
        // bottomSpt holds the TweenAlpha component of that node rather than its Transform, so code
        // using it reaches the alpha tween directly.
        bottomSpt = ObjectUtil.Find<TweenAlpha>("bottomSpt", parent);
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("bottomSpt/itemList", parent);
        // The list is used without a null check, so the prefab must contain bottomSpt/itemList.
        // The cell prefab path is set before the update handler is attached.
        itemList.PrefabPath = "Cell/FightWinResultUI_ItemList_Cell" ;
        // += adds to the event, so OnContentUpdate is called alongside any handlers already
        // registered on it.
        itemList.onContentUpdate += this.OnContentUpdate;
        replayBN = ObjectUtil.Find<UIZoomButton>("bottomSpt/replayBN", parent);
        if (replayBN != null) {
            replayBNListener = UIEventListener.Get(replayBN.gameObject);
            replayBNListener.onClick = this.ButtonClickHandler;
        }

        okBN = ObjectUtil.Find<UIZoomButton>("bottomSpt/okBN", parent);
        if (okBN != null) {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }

        starshow = ObjectUtil.Find<Transform>("starshow", parent);
        star2 = ObjectUtil.Find<Transform>("starshow/star2", parent);
        star1 = ObjectUtil.Find<Transform>("starshow/star1", parent);
        star3 = ObjectUtil.Find<Transform>("starshow/star3", parent);
        // The star transforms and their background sprites are separate nodes under starshow,
        // three of each.
        starbg1 = ObjectUtil.Find<UISprite>("starshow/starbg1", parent);
        starbg2 = ObjectUtil.Find<UISprite>("starshow/starbg2", parent);
        starbg3 = ObjectUtil.Find<UISprite>("starshow/starbg3", parent);
        winSpt = ObjectUtil.Find<Transform>("winSpt", parent);
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.centerSpt = null;
        this.heroList = null;
        this.herogcell3 = null;
        this.herogcell4 = null;
        this.herogcell2 = null;
        this.herogcell0 = null;
        this.herogcell1 = null;
        this.topSpt = null;
        this.expBar = null;
        this.expTxt = null;
        this.goldTxt = null;
        this.infoBN = null;
        this.lvTxt = null;
        this.bottomSpt = null;
        this.itemList = null;
        this.replayBN = null;
        this.okBN = null;
        this.starshow = null;
        this.star2 = null;
        this.star1 = null;
        this.star3 = null;
        this.starbg1 = null;
        this.starbg2 = null;
        this.starbg3 = null;
        this.winSpt = null;
        base.OnCellDestroyed();
        }
}
