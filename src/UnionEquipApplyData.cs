/*
 * Locates an application among those for the same item, and wraps the item as one piece of
 * equipment.
 */
using System;
using System.Collections.Generic;





/// <summary>
/// union_equip_apply
/// </summary>
public class UnionEquipApplyData : UnionEquipApplyDataBase
{
    public UnionEquipApplyData()
    {
    }

	public int getRank()
	{
		List<UnionEquipApplyData> applyList = Profile.Instance.userUnion.unionEquipApply.FindAll(delegate(UnionEquipApplyData item) {
			return item.itemId == this.itemId;
		});
		// 1-based position in list order; 0 if this object is absent.
		return applyList.IndexOf(this) + 1; 
	}

	public ItemData getItem()
    {
        return ItemData.CreateFrom((int)ItemType.EQUIP, itemId, 1);
    }
	
}
