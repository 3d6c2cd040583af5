/*
 * Builds the tavern popup with an icon, a price label and buy and OK buttons. Initialite loads its
 * prefab, finds these widgets, routes both buttons to ButtonClickHandler, and runs the base setup.
 */
using UnityEngine;

/// <summary>
/// 酒馆-确认背包已满
/// </summary>
public class BaseTavernPopUp : UIBase
{
    public UISprite icon;
    public UILabel priceLabel;
    public UIZoomButton buyBtn;
    public UIEventListener buyBtnListener;
    public UIZoomButton okBtn;
    public UIEventListener okBtnListener;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TavernPopUp", root, true);

        // The icon is nested two levels down, under LabelBg/iconBg.
        icon = ObjectUtil.Find<UISprite>("LabelBg/iconBg/icon", root);
        priceLabel = ObjectUtil.Find<UILabel>("PriceLabel", root);
        // The child names here are capitalised (BuyBtn, OkBtn, PriceLabel), unlike the fields, and
        // lookups must match the prefab exactly.
        buyBtn = ObjectUtil.Find<UIZoomButton>("BuyBtn", root);
        if (null != buyBtn)
        {
            buyBtnListener = UIEventListener.Get(buyBtn.gameObject);
            buyBtnListener.onClick = this.ButtonClickHandler;
        }
        okBtn = ObjectUtil.Find<UIZoomButton>("OkBtn", root);
        if (null != okBtn)
        {
            okBtnListener = UIEventListener.Get(okBtn.gameObject);
            okBtnListener.onClick = this.ButtonClickHandler;
        }

        base.Initialite(buttonType, tips);
    }
}
