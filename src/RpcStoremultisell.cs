/*
 * Completes a bulk sale: every listed stack is removed from the store and the sum of price times
 * count is added as gold. For example, stacks priced 50×3 and 20×2 give 190.
 */
using System.Collections.Generic;

/// <summary>
/// 批量出售裝備協議
/// </summary>
public class RpcStoremultisell : RpcStoremultisellBase
{
    List<UserStoreData> listarr;
    public RpcStoremultisell(List<UserStoreData> list,string equipStr):base(equipStr)
    {
        this.listarr = list;
    }

    public override void resultHandler()
    {
        DelayPlaySound.playSoundNow(14);
        int num = 0;
        foreach (UserStoreData item in listarr)
        {
            num += item.getItemInfo().price * item.num;
            Profile.Instance.addStoreItem(item.id, -item.num);
        }
        Profile.Instance.user.AddGold(num);
        if(ShopUI.instance)
            ShopUI.instance.refresh();
        base.resultHandler();
    }
}
