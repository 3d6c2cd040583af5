/*
 * Uses equipNum of one store item on a hero. The items are removed and the item's chest award list
 * is granted once per item used, with its first entry's itemId set to the hero's id. The hero's
 * properties are then recalculated before any open popups are refreshed.
 */
using System.Collections.Generic;
/// <summary>
/// 使用裝備協議
/// </summary>
public class RpcStoreuseequip : RpcStoreuseequipBase
{
    private int id;
	private UserHeroData userhero;
    private int equipNum;

	public RpcStoreuseequip(int equipId, int num,UserHeroData hero) : base(equipId,num,hero.id)
    {
        id = equipId;
		userhero = hero;
        equipNum = num;
    }

    public override void resultHandler()
    {
        Profile.Instance.addStoreItem(id, -equipNum);
        base.resultHandler();
		if (PackageUI.Instance!=null)
		{
			PackageUI.Instance.Refresh ();
		}
        List<ItemData> debris = StaticData.Instance.getChestListAwards(id);
		debris[0].itemId = userhero.id;//修改配置
		Award award = new Award(debris, null);
        for (int i = 0; i < equipNum; i++)
        {
            award.getAward(0, string.Empty);
        }
		if (userhero != null)
		{
			userhero.CalculateAllProperty();
		}
        if (PackageItemUsePop.instance)
        {
            PackageItemUsePop.instance.refresh();
        }
        if (UsePropPopup.instance)
        {
            UsePropPopup.instance.showrpc = true;
        }
    }
}
