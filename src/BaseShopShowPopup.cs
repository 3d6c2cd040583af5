/*
 * Builds the shop purchase popup. Initialite loads its prefab under this object, finds the confirm
 * button, the tip and name labels and the close button, and routes both buttons to
 * ButtonClickHandler before the base setup. OnCellDestroyed clears those widget fields, then calls
 * the base teardown.
 */
using UnityEngine;

/// <summary>
/// 商城购买弹框
/// </summary>
public class BaseShopShowPopup : UIBase
{
    /// <summary>
    /// "确定"按钮.
    /// </summary>
    public UIZoomButton btnOK;
    /// <summary>
    /// "确定"按钮.
    /// </summary>
    public UIEventListener btnOKListener;
    public UILabel tipTxt;
    /// <summary>
    /// 商品名字.
    /// </summary>
    public UILabel nameTxt;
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

        // When assetId is set, it replaces the default ShopShowPopup path.
        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/ShopShowPopup", root, true);

        // The child is named BtnOK, with a capital B, unlike the field, and the lookup must match
        // the prefab exactly.
        btnOK = ObjectUtil.Find<UIZoomButton>("BtnOK", root);
        if (null != btnOK)
        {
            btnOKListener = UIEventListener.Get(btnOK.gameObject);
            btnOKListener.onClick = this.ButtonClickHandler;
        }
        tipTxt = ObjectUtil.Find<UILabel>("tipTxt", root);
        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", root);
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }


        // This is called last, so the base setup runs with every field already looked up.
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.btnOK = null;
        this.tipTxt = null;
        this.nameTxt = null;
        this.closeBN = null;
        base.OnCellDestroyed();
    }
}
