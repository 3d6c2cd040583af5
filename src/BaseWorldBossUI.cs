/*
 * Binds the world boss screen to its prefab. Initialite loads the prefab or the assetId override,
 * then finds every widget under the Sprite node: titles, a group with two TabRender tabs, a
 * looping rank list, rank, name and score labels, an actor loader, four award icons and a progress
 * slider. The close, begin and rule buttons send clicks to ButtonClickHandler, and rank list cells
 * go to OnContentUpdate. OnCellDestroyed nulls these fields and then runs the base cleanup.
 */
using UnityEngine;

public class BaseWorldBossUI : UIBase {

    public UILabel title1;

    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;

    public UIGroup topBtns;

    public TabRender btnOnceHurt;

    public TabRender btnTotalHurt;

    public UIZoomButton beginGame;
    public UIEventListener beginGameListener;

    public UILabel remainTimes;

    public UILoopDraggablePanel rankList;

    public UILabel title2;

    public UILabel title3;

    public UILabel title4;

    public UIItemIcon myAward;

    public UILabel rank;

    public UILabel nameTxt;

    public UILabel score;

    public UILabel remainTime;

    public UIActorLoader heroActor;

    public UILabel title5;

    public UILabel myAwardNum;

    public UIItemIcon icon3;

    public UIItemIcon icon1;

    public UIItemIcon icon2;

    public UIItemIcon icon4;

    public UISlider progress;

    public UILabel percent;

    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        Transform trans = base.transform;
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/WorldBossUI", trans, true);
        // Every path here starts at the Sprite child, so renaming or moving that node in the
        // prefab breaks all the lookups below.
        this.title1 = ObjectUtil.Find<UILabel>("Sprite/title1", trans);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("Sprite/closeBN", trans);
        if(this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        // topBtns is the group holding both tabs. The tabs themselves are found by path, not
        // through the group.
        this.topBtns = ObjectUtil.Find<UIGroup>("Sprite/topBtns", trans);
        this.btnOnceHurt = ObjectUtil.Find<TabRender>("Sprite/topBtns/BtnOnceHurt", trans);
        this.btnTotalHurt = ObjectUtil.Find<TabRender>("Sprite/topBtns/BtnTotalHurt", trans);
        this.beginGame = ObjectUtil.Find<UIZoomButton>("Sprite/beginGame", trans);
        if(this.beginGame != null)
        {
            this.beginGameListener = UIEventListener.Get(this.beginGame.gameObject);
            this.beginGameListener.onClick = this.ButtonClickHandler;
        }
        this.remainTimes = ObjectUtil.Find<UILabel>("Sprite/remainTimes", trans);
        this.rankList = ObjectUtil.Find<UILoopDraggablePanel>("Sprite/rankList", trans);
        // The rank list is dereferenced without a check, so the prefab must contain
        // Sprite/rankList.
        this.rankList.PrefabPath = "Cell/WorldBossUI_RankList_Cell";
        this.rankList.onContentUpdate += this.OnContentUpdate;
        this.title2 = ObjectUtil.Find<UILabel>("Sprite/title2", trans);
        this.title3 = ObjectUtil.Find<UILabel>("Sprite/title3", trans);
        this.title4 = ObjectUtil.Find<UILabel>("Sprite/title4", trans);
        // Node names differ in case from the fields here: the prefab uses MyAward and MyAwardNum,
        // while the code uses myAward and myAwardNum.
        this.myAward = ObjectUtil.Find<UIItemIcon>("Sprite/MyAward", trans);
        this.rank = ObjectUtil.Find<UILabel>("Sprite/rank", trans);
        this.nameTxt = ObjectUtil.Find<UILabel>("Sprite/nameTxt", trans);
        this.score = ObjectUtil.Find<UILabel>("Sprite/score", trans);
        this.remainTime = ObjectUtil.Find<UILabel>("Sprite/remainTime", trans);
        this.heroActor = ObjectUtil.Find<UIActorLoader>("Sprite/heroActor", trans);
        this.title5 = ObjectUtil.Find<UILabel>("Sprite/title5", trans);
        this.myAwardNum = ObjectUtil.Find<UILabel>("Sprite/MyAwardNum", trans);
        // Each award icon sits inside the awardBox node with its matching number. They are looked
        // up in the order 3, 1, 2, 4, which has no effect because each lookup is independent.
        this.icon3 = ObjectUtil.Find<UIItemIcon>("Sprite/awardBox3/Icon3", trans);
        this.icon1 = ObjectUtil.Find<UIItemIcon>("Sprite/awardBox1/Icon1", trans);
        this.icon2 = ObjectUtil.Find<UIItemIcon>("Sprite/awardBox2/Icon2", trans);
        this.icon4 = ObjectUtil.Find<UIItemIcon>("Sprite/awardBox4/Icon4", trans);
        // percent is a child of the progress slider, so deactivating the slider's object also
        // hides the label.
        this.progress = ObjectUtil.Find<UISlider>("Sprite/progress", trans);
        this.percent = ObjectUtil.Find<UILabel>("Sprite/progress/percent", trans);
        this.ruleBN = ObjectUtil.Find<UIZoomButton>("Sprite/ruleBN", trans);
        if(this.ruleBN != null)
        {
            this.ruleBNListener = UIEventListener.Get(this.ruleBN.gameObject);
            this.ruleBNListener.onClick = this.ButtonClickHandler;
        }
        // The base step runs last, after the rule button is bound, so every field is set by then.
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Nulls each widget field, then passes teardown to the base.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.title1 = null;
        this.closeBN = null;
        this.topBtns = null;
        this.btnOnceHurt = null;
        this.btnTotalHurt = null;
        this.beginGame = null;
        this.remainTimes = null;
        this.rankList = null;
        this.title2 = null;
        this.title3 = null;
        this.title4 = null;
        this.myAward = null;
        this.rank = null;
        this.nameTxt = null;
        this.score = null;
        this.remainTime = null;
        this.heroActor = null;
        this.title5 = null;
        this.myAwardNum = null;
        this.icon3 = null;
        this.icon1 = null;
        this.icon2 = null;
        this.icon4 = null;
        this.progress = null;
        this.percent = null;
        this.ruleBN = null;
        base.OnCellDestroyed();
    }

}
