/*
 * getApplyList gathers the profile's applications for this itemId, and getItem wraps the item as
 * equipment with this row's itemNum.
 */
using System.Collections.Generic;





/// <summary>
/// union_equip
/// </summary>
public class UnionEquipData : UnionEquipDataBase
{
    public UnionEquipData()
    {
    }

	public List<UnionEquipApplyData> getApplyList()
	{
		return Profile.Instance.userUnion.unionEquipApply.FindAll(delegate(UnionEquipApplyData item) {
			return item.itemId == this.itemId;
		});
	}

	public ItemData getItem()
    {
		return ItemData.CreateFrom((int)ItemType.EQUIP, itemId, itemNum);
    }
	
}
