/*
 * Builds the popup for selling bag items. Initialite loads the popup prefab under this object,
 * looks up each child widget by its path, sends clicks from the OK and close buttons to
 * ButtonClickHandler, and sets the item list's cell prefab and content callback. Only then does it
 * hand over to the base setup. OnCellDestroyed sets the widget fields to null and then calls the
 * base teardown.
 */
using UnityEngine;

/// <summary>
/// 售卖背包物品提示框.
/// </summary>
public class BaseShopSellPopup : UIBase
{
    public UISprite bg0;
    public UISprite bg1;
    /// <summary>
    /// "取消售出"按钮.
    /// </summary>
    public UIZoomButton okBN;
    /// <summary>
    /// "取消售出"按钮.
    /// </summary>
    public UIEventListener okBNListener;
    /// <summary>
    /// "售卖"标题文字.
    /// </summary>
    public UILabel titleTxt;
    /// <summary>
    /// 售出物品列表.
    /// </summary>
    public UILoopDraggablePanel list;
    /// <summary>
    /// 数量.
    /// </summary>
    public UILabel numTxt;
    /// <summary>
    /// 售卖所得.
    /// </summary>
    public UILabel tipTxt;
    public UISprite iconType;
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIZoomButton closeBN;
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIEventListener closeBNListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        // A non-null assetId overrides the default prefab path, so another prefab can be used as
        // long as it has the same child names.
        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/ShopSellPopup", root, true);

        bg0 = ObjectUtil.Find<UISprite>("bg0", root);
        bg1 = ObjectUtil.Find<UISprite>("bg1", root);
        okBN = ObjectUtil.Find<UIZoomButton>("okBN", root);
        // The listener is created only when the button is found, so a prefab without it leaves
        // okBNListener unset. Assigning onClick with = replaces any earlier click handler on that
        // object.
        if (null != okBN)
        {
            okBNListener = UIEventListener.Get(okBN.gameObject);
            okBNListener.onClick = this.ButtonClickHandler;
        }
        titleTxt = ObjectUtil.Find<UILabel>("titleTxt", root);
        list = ObjectUtil.Find<UILoopDraggablePanel>("List", root);
        // Each visible cell is built from this prefab path and filled through OnContentUpdate.
        // Using += adds to the handlers the panel already has.
        list.PrefabPath = "Cell/ShopSellPopup_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        // Paths containing a slash reach nested children, here the three widgets under tipSpt.
        numTxt = ObjectUtil.Find<UILabel>("tipSpt/numTxt", root);
        tipTxt = ObjectUtil.Find<UILabel>("tipSpt/tipTxt", root);
        iconType = ObjectUtil.Find<UISprite>("tipSpt/iconType", root);
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }


        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.bg0 = null;
        this.bg1 = null;
        this.okBN = null;
        this.titleTxt = null;
        this.list = null;
        this.numTxt = null;
        this.tipTxt = null;
        this.iconType = null;
        this.closeBN = null;
        base.OnCellDestroyed();
    }
}
