/*
 * Shows the top resource bar with gold, diamonds and energy or, in their place, the count of one
 * shop currency. Begin reuses a given bar or creates one from the UI/TopBar prefab under a parent,
 * and the ShowEffect setter attaches or removes a particle effect on the diamond icon.
 * refreshProperty writes the profile values, then reapplies the shop mode kept in exchangeType, so
 * a later refresh keeps the same mode.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;

public class TopBar : UITemplate
{
    /**商店栏 */
    private Transform exchangeBar;
    private UISprite shopIcon;
    private UILabel exchangeTxt;

    /**主栏 */
    private Transform mainbarSpt;
    private UISprite diamondIcon;
    private UILabel diamondTxt;
    public EnergyBar energyBar;
    private UILabel moneyTxt;
    private UIZoomButton adddiamondBN;
    private UIEventListener adddiamondBNListener;
    private UIZoomButton addmoneyBN;
    private UIEventListener addmoneyBNListener;

    //粒子效果
    private ParticlesControl diamondEffect;
    /**显示 闪光效果*/
    public bool ShowEffect
    {
        get { return _showEffect; }
        set { _showEffect = value; 
        if(ShowEffect)
        {
            diamondEffect = (ParticlesControl)Function.ParticleshowAlways("UI_zuanshi_01", diamondIcon.gameObject, diamondEffect, true, 1, "UI");
        }else
        {
            destryEffect();
        }
        }
    }
    private bool _showEffect;

    public TopBar(){ }

    public static TopBar Begin(Transform pos,TopBar target,bool showEffect = true)
    {
        // A given bar is reused as it is; only a new bar is instantiated, activated and parented,
        // but the effect flag is applied in both cases.
        TopBar av = target;
        if (av == null)
        {
            av = Util.CreateInstance<TopBar>("UI/TopBar");
            av.gameObject.SetActive(true);
            Util.AddChild(pos,av.transform);
        }
        av.ShowEffect = showEffect;
        return av;
    }

    /// <summary>
    /// Last mode passed to refreshShopBar; 0 means the main bar is shown.
    /// </summary>
    private int exchangeType = 0;
    
    protected override void Initialite()
    {
        base.Initialite();
        exchangeBar = ObjectUtil.Find<Transform>("TopContainer2/exchangeBar", transform);
        shopIcon = ObjectUtil.Find<UISprite>("TopContainer2/exchangeBar/shopIcon", transform);
        exchangeTxt = ObjectUtil.Find<UILabel>("TopContainer2/exchangeBar/exchangeTxt", transform);

        mainbarSpt = ObjectUtil.Find<Transform>("TopContainer2/mainbarSpt", transform);
        diamondIcon = ObjectUtil.Find<UISprite>("TopContainer2/mainbarSpt/diamondBar/diamondIcon", transform);
        diamondTxt = ObjectUtil.Find<UILabel>("TopContainer2/mainbarSpt/diamondBar/diamondTxt", transform);
        energyBar = ObjectUtil.Find<EnergyBar>("TopContainer2/mainbarSpt/energyBar", transform);
        moneyTxt = ObjectUtil.Find<UILabel>("TopContainer2/mainbarSpt/MoneyBar/MoneyTxt", transform);
        adddiamondBN = ObjectUtil.Find<UIZoomButton>("TopContainer2/mainbarSpt/AdddiamondBN", transform);
        // A click listener is registered only when the button is found in the prefab.
        if(adddiamondBN != null)
        {
            adddiamondBNListener = UIEventListener.Get(adddiamondBN.gameObject);
            adddiamondBNListener.onClick = ButtonClickHandler;
        }
        
        addmoneyBN = ObjectUtil.Find<UIZoomButton>("TopContainer2/mainbarSpt/AddmoneyBN", transform);
        if (addmoneyBN != null)
        {
            addmoneyBNListener = UIEventListener.Get(addmoneyBN.gameObject);
            addmoneyBNListener.onClick = ButtonClickHandler;
        }

        // The bar starts in main-bar mode.
        this.exchangeBar.gameObject.SetActive(false);
    }

    public void refresh()
    {
        
        refreshProperty();
        energyBar.refreshEnergy();
    }

    public void refreshProperty(bool tween = false)
    {
        UserData use = Profile.Instance.user;
        this.moneyTxt.text = string.Empty + use.gold;
        this.diamondTxt.text = string.Empty + use.diamond;
        // Gold is also reported to the achievement tracker on each refresh.
        Profile.Instance.updateAchieveNum(32, use.gold);
        refreshShopBar(exchangeType);
    }


    public void refreshShopBar(int type = 0)
    {
        //type = 1扫荡，2积分赛，3精英本积分
        exchangeType = type;
        // Any positive type swaps the main bar for the exchange bar; the icon and count come from
        // the cost item of that type.
        this.exchangeBar.gameObject.SetActive(type > 0);
        this.mainbarSpt.gameObject.SetActive(!this.exchangeBar.gameObject.activeSelf);
        if (type > 0)
        {
            ItemData itemData = Profile.Instance.userShopInfo.getCostItem(type);
            shopIcon.spriteName = itemData.GetIcon();
            shopIcon.MakePixelPerfect();
            exchangeTxt.text = "" + Profile.Instance.GetOwnNum(itemData.GetItemType());
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        // Either add button may be missing; only the clicks they registered reach this handler.
        if (this.addmoneyBN != null && go == this.addmoneyBN.gameObject)
        {
            UIManager.Open<AlchemyPopup>();
        }
        else if (go == adddiamondBN.gameObject)
        {
            UIManager.Open<VIPPanel>();
        }
    }

    private void destryEffect()
    {
        // The check uses Unity's object truth test, so an effect that was already destroyed is
        // skipped; Destroy removes the ParticlesControl component.
        if (diamondEffect && diamondEffect != null)
        {
            UnityEngine.Object.Destroy(diamondEffect);
            diamondEffect = null;
        }
    }
    protected override void Terminate()
    {

        // Removes the diamond effect when the bar ends.
        destryEffect();
    }
}
