/*
 * Binds a result screen to its prefab in two parts. The top part has an experience bar,
 * number-tween fields for experience and gold, and a level label. The bottom part is driven
 * through a TweenAlpha and holds the "rest" and "resc" labels, a scrolling item list, a slider and
 * an ok button. The title label and a "winSpt" node sit outside both parts. Initialite fills
 * everything, and OnCellDestroyed clears it.
 */
using UnityEngine;
public class BaseUnionBossResultUI : UIBase
{ 
    public UnityEngine.Transform topSpt;
    public UISprite expBar;
    /// <summary>
    /// expTxt and goldTxt are UINumberTween components rather than plain labels, so their values
    /// are set through the tween.
    /// </summary>
    public UINumberTween expTxt;
    public UINumberTween goldTxt;
    public UILabel lvTxt;
    /// <summary>
    /// bottomSpt is typed as the TweenAlpha on the bottom container, so the container is reached
    /// through that tween component.
    /// </summary>
    public TweenAlpha bottomSpt;
    public UILabel resc1;
    public UILoopDraggablePanel itemList;
    public UIZoomButton okBN;
    public UIEventListener okBNListener;
    public UILabel rest2;
    public UILabel rest3;
    public UILabel rest1;
    public UILabel resc2;
    public UILabel resc3;
    public UISlider hurtBar;
    public UILabel titleTxt;
    public UnityEngine.Transform winSpt;
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/UnionBossResultUI", transform, true);
        topSpt = ObjectUtil.Find<UnityEngine.Transform>("topSpt", transform);
        expBar = ObjectUtil.Find<UISprite>("topSpt/expBar", transform);
        expTxt = ObjectUtil.Find<UINumberTween>("topSpt/expTxt", transform);
        goldTxt = ObjectUtil.Find<UINumberTween>("topSpt/goldTxt", transform);
        lvTxt = ObjectUtil.Find<UILabel>("topSpt/LvTxt", transform);
        bottomSpt = ObjectUtil.Find<TweenAlpha>("bottomSpt", transform);
        resc1 = ObjectUtil.Find<UILabel>("bottomSpt/resc1", transform);
        // The item list lives inside bottomSpt. It takes its rows from the result cell prefab and
        // reports changes to OnContentUpdate.
        itemList = ObjectUtil.Find<UILoopDraggablePanel>("bottomSpt/itemList", transform);
        itemList.PrefabPath = "Cell/UnionBossResultUI_ItemList_Cell";
        itemList.onContentUpdate += this.OnContentUpdate;
        okBN = ObjectUtil.Find<UIZoomButton>("bottomSpt/okBN", transform);
        if (null != okBN)
        {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }
        rest2 = ObjectUtil.Find<UILabel>("bottomSpt/rest2", transform);
        rest3 = ObjectUtil.Find<UILabel>("bottomSpt/rest3", transform);
        rest1 = ObjectUtil.Find<UILabel>("bottomSpt/rest1", transform);
        resc2 = ObjectUtil.Find<UILabel>("bottomSpt/resc2", transform);
        resc3 = ObjectUtil.Find<UILabel>("bottomSpt/resc3", transform);
        // hurtBar is a UISlider, so its fill is set through the slider's value.
        hurtBar = ObjectUtil.Find<UISlider>("bottomSpt/hurtBar", transform);
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", transform);
        winSpt = ObjectUtil.Find<UnityEngine.Transform>("winSpt", transform);
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Nulls every cached reference, top part first, then calls the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        topSpt = null;
        expBar = null;
        expTxt = null;
        goldTxt = null;
        lvTxt = null;
        bottomSpt = null;
        resc1 = null;
        itemList = null;
        okBN = null;
        rest2 = null;
        rest3 = null;
        rest1 = null;
        resc2 = null;
        resc3 = null;
        hurtBar = null;
        titleTxt = null;
        winSpt = null;
        base.OnCellDestroyed();
    }
}
