/*
 * Shows the results of a tavern draw as a row of reward icons that appear one by one, then grants
 * them. PlayEffect runs the opening burst, which leads into RefreshReward. RefreshReward clears
 * earlier icons, shuffles rewards and starts RunReward, which places one icon per step and calls
 * itself until every reward is shown. The draw type and price come from TavernUI.Instance at
 * initialisation. The shared TavernUI.buying flag is cleared after the last icon; until then the
 * rebuy and OK buttons do nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TavernPopUp : BaseTavernPopUp, IModal
{
    private List<GameObject> rewardsGo = new List<GameObject>();
    /// <summary>
    /// Used both as the duration of each icon's scale-in and as the pause before the next icon
    /// starts.
    /// </summary>
    private float playTime = 0.3f;
    public static TavernPopUp Instance;
    private int buyType; //用什么道具
    private int price;   //扣除多少
    private int idx;     //显示idx物品
    public List<ItemData> rewards;//每次抽到的物品
    private Transform trans;
    private ItemToolTip itemToolTip;
    public GameObject bottle; //道具动态向下摆放的源头

    protected override void Initialite()
    {
        base.Initialite();
        Instance = this;
        SetTexts();
        buyType = TavernUI.Instance.buyType;
        price = TavernUI.Instance.currentPrice;
        trans = transform;
        // Draw types up to 2 use the first icon sprite, and higher types use the second.
        icon.spriteName = buyType <= 2 ? "tubiao-jinbi" : "tubiao-zuanshi";

        //新手引导状态，不能显示再次购买按钮
        if (Profile.Instance.userExtend.isInGuide())
        {
            buyBtn.gameObject.SetActive(false);
        }
    }

    private void SetTexts()
    {
        buyBtn.text = Localization.Get("tavernRebuy");
        okBtn.text = Localization.Get("okBN");
    }

    private void RefreshReward()
    {
        foreach (var item in rewardsGo)
        {
            Destroy(item);
        }
        rewardsGo.Clear();

        idx = 0;

        // Shuffle replaces rewards with a new list, so the icons and the later Award use the
        // shuffled order.
        Shuffle(rewards);
        StartCoroutine(RunReward());

        priceLabel.text = "" + price;

        //播放引导
        PlayGuide();
    }

    /// <summary>
    /// Takes items from the end of list and inserts each one at Random.Range(0, newList.Count). The
    /// int overload never returns the count, and it returns 0 while the new list is empty. The
    /// result is assigned to rewards whatever list is passed, and the input list itself is left
    /// unchanged.
    /// </summary>
    void Shuffle(List<ItemData> list) {
        List<ItemData> newList = new List<ItemData>();
        for (int i = list.Count - 1; i >= 0; i--) {
            newList.Insert(Mathf.CeilToInt(Random.Range(0, newList.Count)), list[i]);
        }
        rewards = newList;
    }

    public void PlayEffect()
    {
        StartCoroutine(PlayEff());
    }

    IEnumerator PlayEff()
    {
        DelayPlaySound.playSoundNow(10);
        yield return new WaitForSeconds(0.5f);
        // Stops any iTween on TavernUI's effect object before destroying it. The reference is then
        // cleared so TavernUI no longer holds the destroyed object.
        iTween.Stop(TavernUI.Instance.effectObj);
        Destroy(TavernUI.Instance.effectObj);
        TavernUI.Instance.effectObj = null;
        // The particle name ends with the draw type, so each type plays its own burst.
        Function.showParticle("UI_jiuguan_baopo_"+TavernUI.Instance.buyType, gameObject, 20, "UI");
        yield return new WaitForSeconds(0.3f);
        RefreshReward();
        yield return null;
    }

    IEnumerator RunReward()
    {
        // This is the x of the leftmost icon in a row centred on 0 with a spacing of 120. For 5
        // rewards it is -120*4/2 = -240, giving -240, -120, 0, 120, 240. For 2 rewards it is -60,
        // giving -60 and 60.
        int mid = -1 * 120 * (rewards.Count - 1) / 2;

        ItemData idd = rewards[idx];

        //碎片 展示炫耀动画是英雄
        if (idd.GetItemType() == 2)
        {
            // A hero is announced in GainHeroUI first, and the coroutine waits for that window to
            // close. An owned hero is converted only after refresh, so the window shows the hero
            // while the icon shows the converted item.
            GainHeroUI ghu = UIManager.Open<GainHeroUI>();
            ghu.refresh(idd, false);
            ghu.close = false;
            
            //如果已经拥有，就显示成碎片
            if (Profile.Instance.getHeroDataById(idd.itemId) != null) {
                idd = ItemData.HeroToSoul(idd);
            }
            yield return StartCoroutine(ghu.waitForClose());
        }

        GameObject g = Resources.Load("UI/rewardItem") as GameObject;
        GameObject gg = Instantiate(g) as GameObject;
        rewardsGo.Add(gg);
        gg.transform.parent = trans;
        gg.transform.localScale = new Vector3(1f, 1f, 1f);
        Transform icon = ObjectUtil.Find("ItemIcon", gg.transform);
        icon.localPosition = Vector3.zero;
        AwardRender ar = gg.GetComponent<AwardRender>();
        UILabel awardLabel = ar.awardTxt;
        awardLabel.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Center;
        awardLabel.GetComponent<UIWidget>().width = 110;
        awardLabel.transform.localPosition = new Vector3(0, -60, 0);
        awardLabel.alignment = NGUIText.Alignment.Center;
        gg.GetComponent<AwardRender>().data = idd;
        // The trigger collider lets the icon receive the presses that open the tooltip.
        BoxCollider bc = gg.AddComponent<BoxCollider>();
        bc.isTrigger = true;
        bc.size = new Vector3(70, 70, 1);
        // Places the icon in the row: for 5 rewards, idx 1 lands at -240 + 120 = -120.
        gg.transform.localPosition = new Vector3(mid + idx * 120, 30, 0);

        UIEventListener.Get(gg).onPress = ShowToolTip;
        iTween.ScaleFrom(gg, iTween.Hash("scale", Vector3.one * 0.5f, "time", playTime, "easyType", iTween.EaseType.linear));
        idx++;

        // After the last icon, the whole rewards list is granted and buying is cleared. Otherwise
        // the next icon is placed after playTime by a nested call that this coroutine waits on.
        if (idx >= rewards.Count)
        {
            Award awa = new Award(rewards, null);
            awa.getAward(0, string.Empty);
            TavernUI.Instance.buying = false;
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(playTime);
            yield return StartCoroutine(RunReward());
        }
    }

    void ShowToolTip(GameObject go, bool v)
    {
        itemToolTip = ItemToolTip.Begin(v, transform, itemToolTip, go.GetComponent<AwardRender>().data as ItemData);
    }

    void Update()
    {
        // Runs every frame and overwrites priceLabel with count times unit price from TavernUI,
        // replacing the value written in RefreshReward. The local price hides the field of the
        // same name.
        int num = TavernUI.Instance.GetIsPay(buyType);
        int price = TavernUI.Instance.GetPrice(buyType);

        priceLabel.text = "" + (num * price);
    }


    /// <summary>
    /// 检察一遍奖励，如果碎片中已经有该英雄，那把碎片变成英雄所对应的碎片
    /// GainHeroUI中会给英雄碎片Hero，如果已经拥有，会自动进行转换
    /// </summary>

    void CheckRewards()
    {
        for (int i = 0; i < rewards.Count; i++)
        {
            if (rewards[i].GetItemType() == 2 && Profile.Instance.getHeroDataById(rewards[i].itemId) != null)
            {
                rewards[i] = ItemData.HeroToSoul(rewards[i]);
            }
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == buyBtn.gameObject)
        {
            if (TavernUI.Instance.buying)
            {
                return;
            }
            // The popup closes before TavernUI is asked to start the next draw.
            UIManager.Close(this);
            TavernUI.Instance.ContinueBuy();
        }
        else if (go == okBtn.gameObject)
        {
            if (TavernUI.Instance.buying)
            {
                return;
            }
            UIManager.Close(this);
        }
    }

    protected override void Terminate()
    {
        base.Terminate();

        if (itemToolTip && itemToolTip != null)
        {
            Destroy(itemToolTip);
            itemToolTip = null;
        }
    }

    public void PlayGuide()
    {
    }
}
