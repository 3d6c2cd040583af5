/// <summary>
/// 出售物品協議
/// </summary>
public class RpcStoresell : RpcStoresellBase
{
    private UserStoreData data;
    private int num;
    public RpcStoresell(UserStoreData data,int num) : base(data.GetID(),num)
    {
        this.data = data;
        this.num = num;
    }

    public override void resultHandler()
    {
        base.resultHandler();
        // Only ret 0 changes local state; base.resultHandler has already run above. Gold gained is
        // item price times count, e.g. price 30 and num 4 give 120.
        if (this.getInfoData.ret == 0) {
            DelayPlaySound.playSoundNow(14);
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("unionactionok"));
            Profile.Instance.addStoreItem(data.id, -num);
            Profile.Instance.user.AddGold(data.getItemInfo().price * num);
        }
    }
}
