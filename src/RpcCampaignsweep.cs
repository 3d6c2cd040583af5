using System;

/// <summary>
/// Applies a sweep of a campaign stage fc times and holds two static helpers that RpcCampaignreward
/// also calls: challengeTaskHandler for mission and achievement counts and shopTypeHandler for shop
/// unlocks. On ret 0 the reply charges cash, counts free sweeps, adds fc clears, spends energy,
/// opens the award UI and calls both helpers.
/// </summary>
public class RpcCampaignsweep : RpcCampaignsweepBase
{
    private ChallengeInfoData item;
    private int fc;
    public RpcCampaignsweep(ChallengeInfoData item, int fc)
        : base(item.id, fc)
    {
        this.item = item;
        this.fc = fc;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
            if (getInfoData.cost > 0)
            {
                Profile.Instance.user.AddCash(-getInfoData.cost);
            }

            // Sweeps not paid in cash: fc 5 with cost 2 adds 3 to userExtend.sweep.
            var freeCount = fc - getInfoData.cost;
            Profile.Instance.userExtend.sweep += freeCount;

            item.getInfo().fcount += fc;

            // Energy is worked out on the client from the stage cost, e.g. cost 6 and fc 5 spend
            // 30.
            Profile.Instance.user.AddEnergy(-item.cost * fc);

            UIManager.OpenWith<CampaignAwardUI, CampaignsweepReturn>(
                    new CampaignsweepReturn(getInfoData, fc));

            challengeTaskHandler(item, fc);
            shopTypeHandler(getInfoData.shop);
        }
        // The UI is unlocked whatever ret is.
        UIManager.Unlock();
    }

    public static void challengeTaskHandler(ChallengeInfoData item, int num)
    {
        if(item.isElite())
        {
            Profile.Instance.updateMissions(15, 0, num);
            Profile.Instance.updateMissions(2, item.id, num);
        }
        else if (item.isNormal())
        {
            Profile.Instance.updateMissions(14, 0, num);
            Profile.Instance.updateMissions(1, item.id, num);
        }

        Profile.Instance.updateAchieveNum(9, num);
    }

    public static void shopTypeHandler(string shopstr)
    {
        bool goshop = false;
        // Matches the character 2 anywhere in the string, so "12" also counts as shop 2.
        if (shopstr.IndexOf("" + 2) != -1)
        {
            goshop = true;
            Profile.Instance.userShopInfo.specialFindTime_2 = TimeUtil.GetNowInt();
        }
        if (shopstr.IndexOf("" + 3) != -1)
        {
            goshop = true;
            Profile.Instance.userShopInfo.specialFindTime_3 = TimeUtil.GetNowInt();
        }
        if (goshop)
        {
            if (BattleMain.Instance)
            {
                BattleMain.Instance.ShopGoto = shopstr;
            }
            else
            {
				UIManager.Open<ShopShowPopup>().refresh(shopstr);
            }
        }
    }
}
