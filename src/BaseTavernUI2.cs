/*
 * Binds a tabbed shop screen to its prefab. An "options" UIGroup holds two TabRender cells, and
 * there are two content groups: groupGold with types 1 and 2, and groupDiamond with types 3 and 4.
 * Each type has a price label and a button, and types 1 and 3 also have a tip. The return button
 * and the four type buttons all go to the inherited ButtonClickHandler. Initialite must run before
 * the fields are used, and OnCellDestroyed clears them.
 */
using UnityEngine;
public class BaseTavernUI2 : UIBase
{ 
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UIGroup options;
    public TabRender bn0gcell0;
    public TabRender bn1gcell1;
    public UnityEngine.Transform groupGold;
    public UILabel priceLabel2;
    public UIZoomButton button2;
    public UIEventListener button2Listener;
    public UILabel tip1;
    public UILabel priceLabel1;
    public UIZoomButton button1;
    public UIEventListener button1Listener;
    public UnityEngine.Transform groupDiamond;
    public UILabel tip3;
    public UILabel priceLabel3;
    public UIZoomButton button3;
    public UIEventListener button3Listener;
    public UILabel priceLabel4;
    public UIZoomButton button4;
    public UIEventListener button4Listener;
    public UISprite desc3;
    public UILabel desc5;
    public UnityEngine.Transform firstPay4;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TavernUI2", transform, true);
        // The return button is found three levels down at "bg/btn/btnReturn". It is wired only
        // when found.
        btnReturn = ObjectUtil.Find<UIZoomButton>("bg/btn/btnReturn", transform);
        if (null != btnReturn)
        {
            btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
            btnReturnListener.onClick = this.ButtonClickHandler;
        }
        // options and its two tab cells are cached here, but nothing in this class connects them
        // to the two groups.
        options = ObjectUtil.Find<UIGroup>("options", transform);
        bn0gcell0 = ObjectUtil.Find<TabRender>("options/bn0gcell0", transform);
        bn1gcell1 = ObjectUtil.Find<TabRender>("options/bn1gcell1", transform);
        // groupGold is kept as a Transform, so the whole gold section can be moved or toggled as
        // one node.
        groupGold = ObjectUtil.Find<UnityEngine.Transform>("groupGold", transform);
        // Type 2 is looked up before type 1. The order has no effect, because each lookup is
        // independent.
        priceLabel2 = ObjectUtil.Find<UILabel>("groupGold/type2/PriceLabel2", transform);
        button2 = ObjectUtil.Find<UIZoomButton>("groupGold/type2/Button2", transform);
        if (null != button2)
        {
            button2Listener = UIEventListener.Get(button2.gameObject);
            button2Listener.onClick = this.ButtonClickHandler;
        }
        tip1 = ObjectUtil.Find<UILabel>("groupGold/type1/tip1", transform);
        priceLabel1 = ObjectUtil.Find<UILabel>("groupGold/type1/PriceLabel1", transform);
        button1 = ObjectUtil.Find<UIZoomButton>("groupGold/type1/Button1", transform);
        if (null != button1)
        {
            button1Listener = UIEventListener.Get(button1.gameObject);
            button1Listener.onClick = this.ButtonClickHandler;
        }
        // groupDiamond holds types 3 and 4 plus the desc3, desc5 and firstPay4 extras.
        groupDiamond = ObjectUtil.Find<UnityEngine.Transform>("groupDiamond", transform);
        tip3 = ObjectUtil.Find<UILabel>("groupDiamond/type3/tip3", transform);
        priceLabel3 = ObjectUtil.Find<UILabel>("groupDiamond/type3/PriceLabel3", transform);
        button3 = ObjectUtil.Find<UIZoomButton>("groupDiamond/type3/Button3", transform);
        if (null != button3)
        {
            button3Listener = UIEventListener.Get(button3.gameObject);
            button3Listener.onClick = this.ButtonClickHandler;
        }
        priceLabel4 = ObjectUtil.Find<UILabel>("groupDiamond/type4/PriceLabel4", transform);
        button4 = ObjectUtil.Find<UIZoomButton>("groupDiamond/type4/Button4", transform);
        if (null != button4)
        {
            button4Listener = UIEventListener.Get(button4.gameObject);
            button4Listener.onClick = this.ButtonClickHandler;
        }
        // Despite its name, desc3 is a UISprite, not a label, so it shows an image rather than
        // text.
        desc3 = ObjectUtil.Find<UISprite>("groupDiamond/desc3", transform);
        desc5 = ObjectUtil.Find<UILabel>("groupDiamond/desc5", transform);
        // firstPay4 is kept only as a Transform, with no component on it.
        firstPay4 = ObjectUtil.Find<UnityEngine.Transform>("groupDiamond/firstPay4", transform);
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Releases every cached reference, then lets the base class finish its teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        btnReturn = null;
        options = null;
        bn0gcell0 = null;
        bn1gcell1 = null;
        groupGold = null;
        priceLabel2 = null;
        button2 = null;
        tip1 = null;
        priceLabel1 = null;
        button1 = null;
        groupDiamond = null;
        tip3 = null;
        priceLabel3 = null;
        button3 = null;
        priceLabel4 = null;
        button4 = null;
        desc3 = null;
        desc5 = null;
        firstPay4 = null;
        base.OnCellDestroyed();
    }
}
