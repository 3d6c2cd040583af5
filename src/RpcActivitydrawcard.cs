/*
 * Applies the result of a card-draw activity and grants milestone rewards. resultHandler charges
 * the draw, records whether totalNum had already reached 10, 30 and 100, and raises totalNum. It
 * then passes the drawn items to Award together with GetTotalNumReward. That callback compares the
 * recorded flags with the new total and grants a milestone reward when its threshold has been
 * crossed. A failed request closes the draw-card window if it is open.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

public class RpcActivitydrawcard : RpcActivitydrawcardBase
{
    public const int TYPE_OPEN_ONE_CRAD = 1;//单抽
    public const int TYPE_OPEN_ALL_CRAD = 2;//10连抽

    private int position;//索引
    private int type;//1单抽2一键翻牌, 10连抽
    private bool drawCardNum10;//是否领取10抽奖励
    private bool drawCardNum30;//是否领取30抽奖励
    private bool drawCardNum100;//是否领取100抽奖励
    private ItemData totalAwardItem;
    public RpcActivitydrawcard(int aId, int type, int position) : base(aId, type, position)
    {
        this.position = position;
        this.type = type;
	}
    public override void resultHandler()
    {
        if (type == RpcActivitydrawcard.TYPE_OPEN_ONE_CRAD)
        {
            if (Profile.Instance.drawCardStatus.propNum > 0)
            {
                Profile.Instance.drawCardStatus.propNum--;
            }
            else
            {
                Profile.Instance.user.AddCash(-DrawActivityDataBase.DRAW_PRICE);
            }
            // These flags are taken before totalNum grows, so GetTotalNumReward can tell a
            // threshold crossed by this draw from one reached earlier.
            drawCardNum10 = Profile.Instance.drawCardStatus.totalNum >= 10;
            drawCardNum30 = Profile.Instance.drawCardStatus.totalNum >= 30;
            drawCardNum100 = Profile.Instance.drawCardStatus.totalNum >= 100;
            Profile.Instance.drawCardStatus.totalNum++;
            // position is 1-based; slot position - 1 records it and receives the award data whose
            // id matches the returned awardId.
            Profile.Instance.drawActivityAward[position - 1].position = position;
            DrawActivityAwardData data = Profile.Instance.drawActivityAward.Find(qo => qo.id == int.Parse(getInfoData.awardId));
            Profile.Instance.openedDrawActivityAward[position - 1] = data;
            Award award = new Award(ItemData.CreateFrom(data.itemType, data.itemId, data.itemNum), GetTotalNumReward);
            award.getAward(1, string.Empty);
            // The award pool is reloaded only when the reply carries entries.
            if (getInfoData.drawActivityAward.Count > 0)
            {
                Profile.Instance.InitDrawCardAward(getInfoData.drawActivityAward);
            }
        }
        else
        {
            drawCardNum10 = Profile.Instance.drawCardStatus.totalNum >= 10;
            drawCardNum30 = Profile.Instance.drawCardStatus.totalNum >= 30;
            drawCardNum100 = Profile.Instance.drawCardStatus.totalNum >= 100;
            // The ten-draw is always paid in cash; props are not used here.
            Profile.Instance.user.AddCash(-DrawActivityDataBase.DRAW_ALL_PRICE);
            // Here awardId holds comma-separated award ids, and totalNum grows by their count;
            // each id must match an entry in drawActivityAward.
            string[] ids = getInfoData.awardId.Split(',');
            Profile.Instance.drawCardStatus.totalNum += ids.Length;
            List<ItemData> lst = new List<ItemData>();
            foreach (string id in ids)
            {
                var data = Profile.Instance.drawActivityAward.Find(d => d.id == int.Parse(id));
                lst.Add(ItemData.CreateFrom(data.itemType, data.itemId, data.itemNum));
            }
            Award award = new Award(lst, GetTotalNumReward);
            award.getAward(1, string.Empty);
            Profile.Instance.InitDrawCardAward(getInfoData.drawActivityAward);
        }
        base.resultHandler();
    }

    private void GetTotalNumReward()
    {
        // The else-if chain grants at most one milestone per call, the lowest one newly crossed;
        // e.g. a single draw that takes totalNum from 29 to 30 leaves drawCardNum30 false and
        // yields totalAwardItems[1].
        if (!drawCardNum10 && Profile.Instance.drawCardStatus.totalNum >= 10)
        {
            totalAwardItem = Profile.Instance.drawCardCfgData.totalAwardItems[0];//10抽奖励
            // At every milestone, item type 2 goes to GainHeroOrSoul instead of Award.
            if (totalAwardItem.GetItemType() == 2)
            {
                GainHeroOrSoul();
            }
            else
            {
                Award award = new Award(totalAwardItem);
                award.getAward(1, string.Format(Localization.Get("drawCardAwardTip1"), Profile.Instance.drawCardCfgData.GetTotalDrawCount(0)));
            }
        }
        else if (!drawCardNum30 && Profile.Instance.drawCardStatus.totalNum >= 30)
        {
            totalAwardItem = Profile.Instance.drawCardCfgData.totalAwardItems[1];//30抽奖励
            if (totalAwardItem.GetItemType() == 2)
            {
                GainHeroOrSoul();
            }
            else
            {
                Award award = new Award(totalAwardItem);
                award.getAward(1, string.Format(Localization.Get("drawCardAwardTip1"), Profile.Instance.drawCardCfgData.GetTotalDrawCount(1)));
            }
        }
        else if (!drawCardNum100 && Profile.Instance.drawCardStatus.totalNum >= 100)
        {
            totalAwardItem = Profile.Instance.drawCardCfgData.totalAwardItems[2];//100抽奖励
            if (totalAwardItem.GetItemType() == 2)
            {
                GainHeroOrSoul();
            }
            else
            {
                Award award = new Award(totalAwardItem);
                award.getAward(1, string.Format(Localization.Get("drawCardAwardTip1"), Profile.Instance.drawCardCfgData.GetTotalDrawCount(2)));
            }
            // Only the 100 milestone resets the draw panel, and this step expects
            // ActivityDrawCardUI.Instance to exist.
            ActivityDrawCardUI.Instance.ResetPanel();
        }
    }

    /// <summary>
    /// Shows the milestone item in GainHeroUI and adds it to the profile by its id.
    /// </summary>
    private void GainHeroOrSoul()
    {
        GainHeroUI ui = UIManager.Open<GainHeroUI>();
        ui.refresh(totalAwardItem, true);
        Profile.Instance.addHero(totalAwardItem.GetID());
    }

    /// <summary>
    /// Base failure handling runs first, then the draw-card window is closed if it is open.
    /// </summary>
    public override void failHandler(string error)
    {
        base.failHandler(error);
        if (ActivityDrawCardUI.Instance != null)
        {
            UIManager.Close(ActivityDrawCardUI.Instance);
        }
    }
}
