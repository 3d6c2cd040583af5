/*
 * Builds the shop screen. Initialite loads its prefab under this object and binds the scroll bar,
 * the shop list, the refresh button and three labels by child path. It gives the list its cell
 * prefab and content callback, sends refresh clicks to ButtonClickHandler, and then runs the base
 * setup. OnCellDestroyed clears these widget fields and calls the base teardown.
 */
using UnityEngine;

/// <summary>
/// 商店界面
/// </summary>
public class BaseShopUI : UIBase
{
    public UIScrollBar scrollBar;
    /// <summary>
    /// 商店列表.
    /// </summary>
    public UILoopDraggablePanel shopList;
    /// <summary>
    /// 刷新按钮.
    /// </summary>
    public UIZoomButton refreshBtn;
    /// <summary>
    /// 刷新按钮.
    /// </summary>
    public UIEventListener refreshBtnListener;
    /// <summary>
    /// 刷新提示.
    /// </summary>
    public UILabel refreshTxt;
    /// <summary>
    /// 商店.
    /// </summary>
    public UILabel shopTxt;
    /// <summary>
    /// 离开.
    /// </summary>
    public UILabel leaveTxt;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/ShopUI", root, true);

        // Child names must match the prefab exactly, including the space in "Scroll Bar" and the
        // capital S in "ShopTxt".
        scrollBar = ObjectUtil.Find<UIScrollBar>("Scroll Bar", root);
        shopList = ObjectUtil.Find<UILoopDraggablePanel>("shopList", root);
        // Each shop entry is built from this cell prefab and filled by OnContentUpdate, which is
        // added with += to the panel's existing handlers.
        shopList.PrefabPath = "Cell/ShopUI_ShopList_Cell";
        shopList.onContentUpdate += this.OnContentUpdate;
        refreshBtn = ObjectUtil.Find<UIZoomButton>("refreshBtn", root);
        if (null != refreshBtn)
        {
            refreshBtnListener = UIEventListener.Get(refreshBtn.gameObject);
            refreshBtnListener.onClick = this.ButtonClickHandler;
        }
        refreshTxt = ObjectUtil.Find<UILabel>("refreshTxt", root);
        shopTxt = ObjectUtil.Find<UILabel>("ShopTxt", root);
        leaveTxt = ObjectUtil.Find<UILabel>("leaveTxt", root);


        // This runs after the last lookup, so every field is assigned before the base setup.
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.scrollBar = null;
        this.shopList = null;
        this.refreshBtn = null;
        this.refreshTxt = null;
        this.shopTxt = null;
        this.leaveTxt = null;
        base.OnCellDestroyed();
    }
}
