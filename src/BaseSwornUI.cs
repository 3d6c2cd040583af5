/*
 * Builds the alliance hero selection screen. Initialite loads its prefab, finds the close,
 * WhoIcon, choose, refresh, free refresh and rule buttons, and routes each one's clicks to
 * ButtonClickHandler. It sets up the leader list's cell prefab and content callback and binds the
 * labels, the hero icon, the refresh block with its time label, and the arrow. The base setup runs
 * last. OnCellDestroyed clears the widget fields and then calls the base teardown.
 */
using UnityEngine;

/// <summary>
/// 结盟英雄选择界面
/// </summary>
public class BaseSwornUI : UIBase
{
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIZoomButton closeBN;
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIEventListener closeBNListener;
    /// <summary>
    /// 标题文字.
    /// </summary>
    public UILabel titleTxt;
    /// <summary>
    /// 领导者列表.
    /// </summary>
    public UILoopDraggablePanel list;
    /// <summary>
    /// 英雄头像.
    /// </summary>
    public UIHeroIcon heroIcon;
    /// <summary>
    /// 结盟玩家.
    /// </summary>
    public UIZoomButton whoIcon;
    /// <summary>
    /// 结盟玩家.
    /// </summary>
    public UIEventListener whoIconListener;
    /// <summary>
    /// 选择英雄按钮.
    /// </summary>
    public UIZoomButton chooseBN;
    /// <summary>
    /// 选择英雄按钮.
    /// </summary>
    public UIEventListener chooseBNListener;
    /// <summary>
    /// 提示文字.
    /// </summary>
    public UILabel tipTxt;
    /// <summary>
    /// 结盟控制.
    /// </summary>
    public UnityEngine.Transform refreshSpt;
    /// <summary>
    /// 刷新按钮.
    /// </summary>
    public UIZoomButton refreshBN;
    /// <summary>
    /// 刷新按钮.
    /// </summary>
    public UIEventListener refreshBNListener;
    /// <summary>
    /// 免费刷新按钮.
    /// </summary>
    public UIZoomButton freerefreshBN;
    /// <summary>
    /// 免费刷新按钮.
    /// </summary>
    public UIEventListener freerefreshBNListener;
    /// <summary>
    /// 结盟结束时间.
    /// </summary>
    public UILabel timeTxt;
    /// <summary>
    /// 往待选武将改箭头.
    /// </summary>
    public UnityEngine.Transform arrowSpt;
    /// <summary>
    /// 规则.
    /// </summary>
    public UIZoomButton ruleBN;
    /// <summary>
    /// 规则.
    /// </summary>
    public UIEventListener ruleBNListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        // A non-null assetId swaps in another prefab, but the child names below must still match
        // it.
        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/SwornUI", root, true);

        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            // Assigning onClick with = replaces any earlier click handler on this button object.
            // Every button on this screen shares ButtonClickHandler.
            closeBNListener.onClick = this.ButtonClickHandler;
        }
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", root);
        // List cells come from this prefab path, and OnContentUpdate fills each one.
        list = ObjectUtil.Find<UILoopDraggablePanel>("List", root);
        list.PrefabPath = "Cell/SwornUI_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        // HeroIcon, WhoIcon and chooseBN all sit under a child named GameObject, so renaming that
        // child in the prefab breaks all three lookups.
        heroIcon = ObjectUtil.Find<UIHeroIcon>("GameObject/HeroIcon", root);
        // WhoIcon is fetched as a UIZoomButton, so it takes clicks like the other buttons.
        whoIcon = ObjectUtil.Find<UIZoomButton>("GameObject/WhoIcon", root);
        if (null != whoIcon)
        {
            whoIconListener = UIEventListener.Get(whoIcon.gameObject);
            whoIconListener.onClick = this.ButtonClickHandler;
        }
        chooseBN = ObjectUtil.Find<UIZoomButton>("GameObject/chooseBN", root);
        if (null != chooseBN)
        {
            chooseBNListener = UIEventListener.Get(chooseBN.gameObject);
            chooseBNListener.onClick = this.ButtonClickHandler;
        }
        tipTxt = ObjectUtil.Find<UILabel>("tipTxt", root);
        // refreshSpt groups the paid and free refresh buttons and the time label, and the three
        // lookups below all use its path.
        refreshSpt = ObjectUtil.Find<UnityEngine.Transform>("refreshSpt", root);
        refreshBN = ObjectUtil.Find<UIZoomButton>("refreshSpt/refreshBN", root);
        if (null != refreshBN)
        {
            refreshBNListener = UIEventListener.Get(refreshBN.gameObject);
            refreshBNListener.onClick = this.ButtonClickHandler;
        }
        // The free and paid refresh buttons feed the same ButtonClickHandler.
        freerefreshBN = ObjectUtil.Find<UIZoomButton>("refreshSpt/freerefreshBN", root);
        if (null != freerefreshBN)
        {
            freerefreshBNListener = UIEventListener.Get(freerefreshBN.gameObject);
            freerefreshBNListener.onClick = this.ButtonClickHandler;
        }
        timeTxt = ObjectUtil.Find<UILabel>("refreshSpt/timeTxt", root);
        // arrowSpt lives under a child named elite, which gets no field of its own.
        arrowSpt = ObjectUtil.Find<UnityEngine.Transform>("elite/arrowSpt", root);
        ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", root);
        if (null != ruleBN)
        {
            ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
            ruleBNListener.onClick = this.ButtonClickHandler;
        }


        // This is called after the last lookup, so every field is assigned before the base setup
        // runs.
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.closeBN = null;
        this.titleTxt = null;
        this.list = null;
        this.heroIcon = null;
        this.whoIcon = null;
        this.chooseBN = null;
        this.tipTxt = null;
        this.refreshSpt = null;
        this.refreshBN = null;
        this.freerefreshBN = null;
        this.timeTxt = null;
        this.arrowSpt = null;
        this.ruleBN = null;
        base.OnCellDestroyed();
    }
}
