/*
 * Builds the hero star-up popup. Initialite loads its prefab and finds two info blocks that each
 * hold a hero star and a hero icon. It also finds an attribute group with five cells, one of which
 * has a title label, and the close button. Only the close button's clicks go to
 * ButtonClickHandler, before the base setup runs.
 */
using UnityEngine;

/// <summary>
/// 英雄升星Popup.
/// </summary>
public class BaseStarupPopup : UIBase
{
    public UnityEngine.Transform info1;
    /// <summary>
    /// 第一个英雄.
    /// </summary>
    public UIHeroStar heroStar1;
    /// <summary>
    /// 第一个英雄.
    /// </summary>
    public UIHeroIcon heroIcon1;
    public UnityEngine.Transform info2;
    /// <summary>
    /// 第二个英雄.
    /// </summary>
    public UIHeroStar heroStar2;
    /// <summary>
    /// 第二个英雄.
    /// </summary>
    public UIHeroIcon heroIcon2;
    /// <summary>
    /// 属性列表.
    /// </summary>
    public UIGroup attrGroup;
    /// <summary>
    /// 属性.
    /// </summary>
    public UIEventListener attrgcell3;
    /// <summary>
    /// 属性标题。.
    /// </summary>
    public UILabel txt1;
    /// <summary>
    /// 属性.
    /// </summary>
    public UIEventListener attrgcell4;
    /// <summary>
    /// 属性.
    /// </summary>
    public UIEventListener attrgcell2;
    /// <summary>
    /// 属性.
    /// </summary>
    public UIEventListener attrgcell0;
    /// <summary>
    /// 属性.
    /// </summary>
    public UIEventListener attrgcell1;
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

        // A non-null assetId replaces the default StarupPopup path, and the child names below must
        // still match.
        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/StarupPopup", root, true);

        // info1 and info2 mirror each other: each has its own star and icon child, numbered to
        // match.
        info1 = ObjectUtil.Find<UnityEngine.Transform>("info1", root);
        heroStar1 = ObjectUtil.Find<UIHeroStar>("info1/heroStar1", root);
        heroIcon1 = ObjectUtil.Find<UIHeroIcon>("info1/heroIcon1", root);
        info2 = ObjectUtil.Find<UnityEngine.Transform>("info2", root);
        heroStar2 = ObjectUtil.Find<UIHeroStar>("info2/heroStar2", root);
        heroIcon2 = ObjectUtil.Find<UIHeroIcon>("info2/heroIcon2", root);
        attrGroup = ObjectUtil.Find<UIGroup>("attrGroup", root);
        // The five attribute cells are fetched as UIEventListener components by name, in the order
        // 3, 4, 2, 0, 1. Only attrgcell3 has a txt1 label looked up beneath it.
        attrgcell3 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell3", root);
        txt1 = ObjectUtil.Find<UILabel>("attrGroup/attrgcell3/txt1", root);
        attrgcell4 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell4", root);
        attrgcell2 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell2", root);
        attrgcell0 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell0", root);
        attrgcell1 = ObjectUtil.Find<UIEventListener>("attrGroup/attrgcell1", root);
        // The close button is the only one routed to ButtonClickHandler here.
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
        if (null != closeBN)
        {
            closeBNListener = UIEventListener.Get(closeBN.gameObject);
            closeBNListener.onClick = this.ButtonClickHandler;
        }


        // This runs after all lookups, so the base setup sees every field filled.
        base.Initialite(buttonType, tips);
    }
}
