/// <summary>
/// goods
/// </summary>
public class GoodsInfoData : GoodsInfoDataBase
{
    public GoodsInfoData()
    {
    }
	

	/// <summary>
	/// Looks up the equipment record for this goods row's itemId.
	/// </summary>
	public EquipInfoData getItem()
	{
		return StaticData.Instance.equipDictionary[itemId];
	}
    
}
