/*
 * Stores one shop's goods list from the server reply and, on a forced refresh, charges the refresh
 * cost and raises that shop's pay count. The shop type picks which Profile list is replaced. Then
 * the shared userShopInfo is reloaded from the reply, its cooldowns are recomputed and ShopUI
 * redraws that shop.
 */
using System.Collections.Generic;

/// <summary>
/// 獲取商店信息協議
/// </summary>
public class RpcShopgetinfo : RpcShopgetinfoBase
{
    int shoptp;
    int force;
    public RpcShopgetinfo(int shopType,int refresh) : base(shopType,refresh)
    {
        this.force = refresh;
        this.shoptp = shopType;
    }

    public override void resultHandler()
    {
        // Type to list: 1 userGoods, 2 userGoods2, 3 userGoods3, 4 arenaGoods, 5 huarongGoods, 6
        // honorGoods; any other type leaves every goods list as it was.
        if (this.shoptp == 1) {
            Profile.Instance.userGoods = new List<UserGoodsData>();
            Profile.Instance.userGoods = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods);
        }
        else if (this.shoptp == 5)
        {
            Profile.Instance.huarongGoods = new List<UserGoodsData>();
            Profile.Instance.huarongGoods = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods);
        }
        else if (this.shoptp == 4)
        {
            Profile.Instance.arenaGoods = new List<UserGoodsData>();
            Profile.Instance.arenaGoods = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods);
        }
        else if (this.shoptp == 2)
        {
            Profile.Instance.userGoods2 = new List<UserGoodsData>();
            Profile.Instance.userGoods2 = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods);
        }
        else if (this.shoptp == 3)
        {
            Profile.Instance.userGoods3 = new List<UserGoodsData>();
            Profile.Instance.userGoods3 = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods);
        }
        else if (this.shoptp == 6)
        {
            Profile.Instance.honorGoods = new List<UserGoodsData>();
            Profile.Instance.honorGoods = Data.CreateList<UserGoodsData>(this.getInfoData.userGoods);
        }
        // refresh 1 marks a paid refresh: the item from getCostItem goes through Award, and the
        // pay count for this shop rises by one, e.g. 2 becomes 3. Types 1, 2 and 3 also advance
        // achievements 23, 25 and 27.
        if (this.force == 1) {
            List<ItemData> cost = new List<ItemData>();
            // The cost is read from userShopInfo before SetData further down reloads it from the
            // reply.
            cost.Add(Profile.Instance.userShopInfo.getCostItem(this.shoptp));
            Award award = new Award(cost, null);
            award.getAward(0, string.Empty);
            int paynum = Profile.Instance.userShopInfo.getPaynumByType(this.shoptp);
			Profile.Instance.userShopInfo.setPaynumByType(this.shoptp, paynum + 1);

			if (this.shoptp == 1)
			{
				//记录商店刷新成就（神秘商店刷新次数）
				Profile.Instance.updateAchieveNum(23, 1);
			}
			else if (this.shoptp == 2)
			{
				//记录商店刷新成就
				Profile.Instance.updateAchieveNum(25, 1);
			}
			else if (this.shoptp == 3)
			{
				//记录商店刷新成就（不可思议商店）
				Profile.Instance.updateAchieveNum(27, 1);
			}
		}
        Profile.Instance.userShopInfo.SetData(this.getInfoData.userShop);
        Profile.Instance.userShopInfo.refreshCDTimes();
        if (ShopUI.instance) {
            ShopUI.instance.refreshDetail(shoptp);
        }
        base.resultHandler();
    }
}
