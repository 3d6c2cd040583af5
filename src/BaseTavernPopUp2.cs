/*
 * Loads a popup prefab and caches references to its components. It holds a second ball group with
 * one ball and its reward renderer, and a first ball group with seven numbered balls, each with
 * its own reward renderer. It also holds an icon, a price label, a background and three buttons.
 * Initialite must run first, because it fills the fields and wires the buy, ok and skip buttons to
 * the one inherited ButtonClickHandler. NGUI passes the clicked GameObject to that handler, which
 * is the only thing that tells the three buttons apart. OnCellDestroyed drops the component
 * references again.
 */
using UnityEngine;
public class BaseTavernPopUp2 : UIBase
{ 
    public UnityEngine.Transform ballGroup2;
    public UIWidget ball;
    public AwardRender rewardItem;
    public UISprite icon;
    public UILabel priceLabel;
    public UIZoomButton buyBtn;
    public UIEventListener buyBtnListener;
    public UIZoomButton okBtn;
    public UIEventListener okBtnListener;
    public UITexture bg;
    public UnityEngine.Transform ballGroup1;
    public UIWidget ball1;
    public AwardRender rewardItem1;
    public UIWidget ball2;
    public AwardRender rewardItem2;
    public UIWidget ball3;
    public AwardRender rewardItem3;
    public UIWidget ball4;
    public AwardRender rewardItem4;
    public UIWidget ball5;
    public AwardRender rewardItem5;
    public UIWidget ball6;
    public AwardRender rewardItem6;
    public UIWidget ball7;
    public AwardRender rewardItem7;
    public UIZoomButton skipBtn;
    public UIEventListener skipBtnListener;
    /// <summary>
    /// Loads the prefab under this transform, resolves each field by its hierarchy path, and wires
    /// the buttons. The base call comes last, so every field is already assigned when base
    /// initialisation runs.
    /// </summary>
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        // A non-null assetId replaces the default prefab path. Any replacement prefab must keep
        // the same child paths, or the lookups below will not match.
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TavernPopUp2", transform, true);
        ballGroup2 = ObjectUtil.Find<UnityEngine.Transform>("ballGroup2", transform);
        ball = ObjectUtil.Find<UIWidget>("ballGroup2/ball", transform);
        rewardItem = ObjectUtil.Find<AwardRender>("ballGroup2/ball/rewardItem", transform);
        icon = ObjectUtil.Find<UISprite>("LabelBg/iconBg/icon", transform);
        priceLabel = ObjectUtil.Find<UILabel>("PriceLabel", transform);
        buyBtn = ObjectUtil.Find<UIZoomButton>("BuyBtn", transform);
        // The listener is created and wired only when the lookup returned a button. Otherwise
        // buyBtnListener keeps its current value, which is null on a first run.
        if (null != buyBtn)
        {
            buyBtnListener = UIEventListener.Get(buyBtn.gameObject);
            // Plain assignment replaces any click delegate already on this listener instead of
            // adding another one.
            buyBtnListener.onClick = this.ButtonClickHandler;
        }
        okBtn = ObjectUtil.Find<UIZoomButton>("OkBtn", transform);
        if (null != okBtn)
        {
            okBtnListener = UIEventListener.Get(okBtn.gameObject);
            okBtnListener.onClick = this.ButtonClickHandler;
        }
        bg = ObjectUtil.Find<UITexture>("bg", transform);
        ballGroup1 = ObjectUtil.Find<UnityEngine.Transform>("ballGroup1", transform);
        ball1 = ObjectUtil.Find<UIWidget>("ballGroup1/ball1", transform);
        // All seven balls name their reward renderer "rewardItem", so the path must include the
        // ball's name to reach the right one.
        rewardItem1 = ObjectUtil.Find<AwardRender>("ballGroup1/ball1/rewardItem", transform);
        ball2 = ObjectUtil.Find<UIWidget>("ballGroup1/ball2", transform);
        rewardItem2 = ObjectUtil.Find<AwardRender>("ballGroup1/ball2/rewardItem", transform);
        ball3 = ObjectUtil.Find<UIWidget>("ballGroup1/ball3", transform);
        rewardItem3 = ObjectUtil.Find<AwardRender>("ballGroup1/ball3/rewardItem", transform);
        ball4 = ObjectUtil.Find<UIWidget>("ballGroup1/ball4", transform);
        rewardItem4 = ObjectUtil.Find<AwardRender>("ballGroup1/ball4/rewardItem", transform);
        ball5 = ObjectUtil.Find<UIWidget>("ballGroup1/ball5", transform);
        rewardItem5 = ObjectUtil.Find<AwardRender>("ballGroup1/ball5/rewardItem", transform);
        ball6 = ObjectUtil.Find<UIWidget>("ballGroup1/ball6", transform);
        rewardItem6 = ObjectUtil.Find<AwardRender>("ballGroup1/ball6/rewardItem", transform);
        ball7 = ObjectUtil.Find<UIWidget>("ballGroup1/ball7", transform);
        rewardItem7 = ObjectUtil.Find<AwardRender>("ballGroup1/ball7/rewardItem", transform);
        // The skip button sits under a "skip" container, and only the button itself is kept.
        skipBtn = ObjectUtil.Find<UIZoomButton>("skip/skipBtn", transform);
        if (null != skipBtn)
        {
            skipBtnListener = UIEventListener.Get(skipBtn.gameObject);
            skipBtnListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Nulls the cached component references so this object no longer holds the destroyed view's
    /// parts, then hands over to the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        ballGroup2 = null;
        ball = null;
        rewardItem = null;
        icon = null;
        priceLabel = null;
        buyBtn = null;
        okBtn = null;
        bg = null;
        ballGroup1 = null;
        ball1 = null;
        rewardItem1 = null;
        ball2 = null;
        rewardItem2 = null;
        ball3 = null;
        rewardItem3 = null;
        ball4 = null;
        rewardItem4 = null;
        ball5 = null;
        rewardItem5 = null;
        ball6 = null;
        rewardItem6 = null;
        ball7 = null;
        rewardItem7 = null;
        skipBtn = null;
        base.OnCellDestroyed();
    }
}
