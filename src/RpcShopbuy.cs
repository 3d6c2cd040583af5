/*
 * Applies a shop purchase after the server replies. On ret 0 the goods are marked sold, granted
 * through Award, and their cost is taken from the currency chosen by the goods type.
 * base.resultHandler runs whether or not ret is 0.
 */
using System.Collections.Generic;

/// <summary>
/// 購買物品協議
/// </summary>
public class RpcShopbuy : RpcShopbuyBase
{
    UserGoodsData goodInfo;
    public RpcShopbuy(UserGoodsData goods) : base(goods.shopType, goods.shopId)
    {
        this.goodInfo = goods;
    }

    public override void resultHandler()
    {
        if (this.getInfoData.ret == 0) {
            DelayPlaySound.playSoundNow(14);
            this.goodInfo.saleState = 1;
            ItemData item = ItemData.CreateFrom(goodInfo);
            List<ItemData> list = new List<ItemData>();
            list.Add(item);
            Award award = new Award(list, null);
            award.getAward(0, string.Empty);
            // Type selects the currency: 102 gold, 101 cash (also counting achievement 22), 105
            // dragon coin, 106 arena coin, 112 honor coin; any other type deducts nothing.
            if (this.goodInfo.GetGoodsInfo().type == 102)
            {
                Profile.Instance.user.AddGold(-this.goodInfo.getCost());
            } else if (this.goodInfo.GetGoodsInfo().type == 101) {
                Profile.Instance.user.AddCash(-this.goodInfo.getCost());

				//记录购买水晶成就
				Profile.Instance.updateAchieveNum(22, 1);
			} else if (this.goodInfo.GetGoodsInfo().type == 105) {
                Profile.Instance.user.AddDragonCoin(-this.goodInfo.getCost());
            } else if (this.goodInfo.GetGoodsInfo().type == 106) {
                Profile.Instance.user.AddArenaCoin(-this.goodInfo.getCost());
            } else if (this.goodInfo.GetGoodsInfo().type == 112) {
                Profile.Instance.user.AddHonorCoin(-this.goodInfo.getCost());
            }
        }
        base.resultHandler();
    }
}
