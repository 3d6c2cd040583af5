/*
 * Maps the battle HUD prefab onto fields. Initialite loads the prefab, with assetId overriding the
 * default, then finds children under separate anchor nodes. These include five hero cells at the
 * bottom, a timer group on the left, reward counters on the right, a central count label and
 * killSpt group, autoBN and autoSpend with their lock sprites at bottom right, and a summon skill
 * button at bottom left. Five buttons report clicks to ButtonClickHandler. OnCellDestroyed clears
 * the fields before the base teardown.
 */
using UnityEngine;

public class BasefightUI : UIBase {

    public UIAnchor bottomAnchor;

    public UIGroup heroList;

    public UIGroupContents herogcell3;

    public UIGroupContents herogcell4;

    public UIGroupContents herogcell2;

    public UIGroupContents herogcell0;

    public UIGroupContents herogcell1;

    public Transform timeOut;

    public UILabel timeTxt;

    public UIZoomButton zanting;
    public UIEventListener zantingListener;

    public UIAnchor rightAnchor;

    public UIZoomButton nextBN;
    public UIEventListener nextBNListener;

    public Transform awardSpt;

    public UISprite boxSpt;

    public UILabel boxTxt;

    public UINumberTween goldTxt;

    public UIAnchor zhongjian;

    public UILabel numTxt;

    public Transform killSpt;

    public UISprite killnumSpt;

    public Transform redSpt;

    public Transform greenSpt;

    public UISprite heroImg1;

    public UISprite heroImg2;

    public UIZoomButton autoBN;
    public UIEventListener autoBNListener;

    public UISprite lockSpt;

    public UIZoomButton autoSpend;
    public UIEventListener autoSpendListener;

    public UISprite lockSpeed;

    public UIAnchor hud;

    public UIZoomButton summonskillBN;
    public UIEventListener summonskillBNListener;

    public UISprite handTip;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        Transform trans = base.transform;
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/fightUI", trans, true);
        // Each path names its anchor node first. LeftAnchor, BRightAnchor and BLeftAnchor appear
        // only as path prefixes and have no field of their own.
        this.bottomAnchor = ObjectUtil.Find<UIAnchor>("bottomAnchor", trans);
        this.heroList = ObjectUtil.Find<UIGroup>("bottomAnchor/heroList", trans);
        // The five hero cells are numbered 0 to 4 in the prefab and are fetched out of order. Each
        // lookup stands alone, so the order has no effect.
        this.herogcell3 = ObjectUtil.Find<UIGroupContents>("bottomAnchor/heroList/herogcell3", trans);
        this.herogcell4 = ObjectUtil.Find<UIGroupContents>("bottomAnchor/heroList/herogcell4", trans);
        this.herogcell2 = ObjectUtil.Find<UIGroupContents>("bottomAnchor/heroList/herogcell2", trans);
        this.herogcell0 = ObjectUtil.Find<UIGroupContents>("bottomAnchor/heroList/herogcell0", trans);
        this.herogcell1 = ObjectUtil.Find<UIGroupContents>("bottomAnchor/heroList/herogcell1", trans);
        // timeOut is the parent of timeTxt, so activating or deactivating that transform also
        // shows or hides the label.
        this.timeOut = ObjectUtil.Find<Transform>("LeftAnchor/timeOut", trans);
        this.timeTxt = ObjectUtil.Find<UILabel>("LeftAnchor/timeOut/timeTxt", trans);
        // zanting's click goes to the same ButtonClickHandler as the other four buttons, so that
        // handler must tell them apart by the GameObject it receives.
        this.zanting = ObjectUtil.Find<UIZoomButton>("LeftAnchor/zanting", trans);
        if(this.zanting != null)
        {
            this.zantingListener = UIEventListener.Get(this.zanting.gameObject);
            this.zantingListener.onClick = this.ButtonClickHandler;
        }
        this.rightAnchor = ObjectUtil.Find<UIAnchor>("RightAnchor", trans);
        this.nextBN = ObjectUtil.Find<UIZoomButton>("RightAnchor/nextBN", trans);
        if(this.nextBN != null)
        {
            this.nextBNListener = UIEventListener.Get(this.nextBN.gameObject);
            this.nextBNListener.onClick = this.ButtonClickHandler;
        }
        // boxSpt and boxTxt sit under awardSpt/baoxiang, and goldTxt sits under awardSpt/jb. Those
        // middle nodes have no field, so these paths must match the prefab exactly.
        this.awardSpt = ObjectUtil.Find<Transform>("RightAnchor/awardSpt", trans);
        this.boxSpt = ObjectUtil.Find<UISprite>("RightAnchor/awardSpt/baoxiang/boxSpt", trans);
        this.boxTxt = ObjectUtil.Find<UILabel>("RightAnchor/awardSpt/baoxiang/boxTxt", trans);
        this.goldTxt = ObjectUtil.Find<UINumberTween>("RightAnchor/awardSpt/jb/goldTxt", trans);
        this.zhongjian = ObjectUtil.Find<UIAnchor>("zhongjian", trans);
        this.numTxt = ObjectUtil.Find<UILabel>("zhongjian/numTxt", trans);
        // killSpt holds killnumSpt, the red and green transforms and both hero images, so toggling
        // killSpt shows or hides them together.
        this.killSpt = ObjectUtil.Find<Transform>("zhongjian/killSpt", trans);
        this.killnumSpt = ObjectUtil.Find<UISprite>("zhongjian/killSpt/killnumSpt", trans);
        this.redSpt = ObjectUtil.Find<Transform>("zhongjian/killSpt/redSpt", trans);
        this.greenSpt = ObjectUtil.Find<Transform>("zhongjian/killSpt/greenSpt", trans);
        this.heroImg1 = ObjectUtil.Find<UISprite>("zhongjian/killSpt/heroImg1", trans);
        this.heroImg2 = ObjectUtil.Find<UISprite>("zhongjian/killSpt/heroImg2", trans);
        this.autoBN = ObjectUtil.Find<UIZoomButton>("BRightAnchor/autoBN", trans);
        if(this.autoBN != null)
        {
            this.autoBNListener = UIEventListener.Get(this.autoBN.gameObject);
            this.autoBNListener.onClick = this.ButtonClickHandler;
        }
        // Each lock sprite is found on its own beside its button and gets no click binding.
        this.lockSpt = ObjectUtil.Find<UISprite>("BRightAnchor/lockSpt", trans);
        this.autoSpend = ObjectUtil.Find<UIZoomButton>("BRightAnchor/autoSpend", trans);
        if(this.autoSpend != null)
        {
            this.autoSpendListener = UIEventListener.Get(this.autoSpend.gameObject);
            this.autoSpendListener.onClick = this.ButtonClickHandler;
        }
        this.lockSpeed = ObjectUtil.Find<UISprite>("BRightAnchor/lockSpeed", trans);
        // hud is only stored as an anchor; nothing in Initialite attaches to it.
        this.hud = ObjectUtil.Find<UIAnchor>("hud", trans);
        this.summonskillBN = ObjectUtil.Find<UIZoomButton>("BLeftAnchor/summonskillBN", trans);
        if(this.summonskillBN != null)
        {
            this.summonskillBNListener = UIEventListener.Get(this.summonskillBN.gameObject);
            this.summonskillBNListener.onClick = this.ButtonClickHandler;
        }
        // handTip is found at the root, outside every anchor.
        this.handTip = ObjectUtil.Find<UISprite>("handTip", trans);
        // The base Initialite is called after all lookups, so every field is assigned when it
        // runs.
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Nulls every widget field, including the five hero cells, then runs the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.bottomAnchor = null;
        this.heroList = null;
        this.herogcell3 = null;
        this.herogcell4 = null;
        this.herogcell2 = null;
        this.herogcell0 = null;
        this.herogcell1 = null;
        this.timeOut = null;
        this.timeTxt = null;
        this.zanting = null;
        this.rightAnchor = null;
        this.nextBN = null;
        this.awardSpt = null;
        this.boxSpt = null;
        this.boxTxt = null;
        this.goldTxt = null;
        this.zhongjian = null;
        this.numTxt = null;
        this.killSpt = null;
        this.killnumSpt = null;
        this.redSpt = null;
        this.greenSpt = null;
        this.heroImg1 = null;
        this.heroImg2 = null;
        this.autoBN = null;
        this.lockSpt = null;
        this.autoSpend = null;
        this.lockSpeed = null;
        this.hud = null;
        this.summonskillBN = null;
        this.handTip = null;
        base.OnCellDestroyed();
    }

}
