/// <summary>
/// union_equip_get
/// </summary>
public class UnionEquipGetData : UnionEquipGetDataBase
{
    public UnionEquipGetData()
    {
    }

	/// <summary>
	/// Always wraps itemId as a single piece of equipment.
	/// </summary>
	public ItemData getItem()
    {
        return ItemData.CreateFrom((int)ItemType.EQUIP, itemId, 1);
    }
	
}
