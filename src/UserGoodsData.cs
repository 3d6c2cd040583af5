/// <summary>
/// Goods entry that serves IPackageData by looking up its GoodsInfoData by goodsId and, for name,
/// description, icon, quality and subtype, the item that info points to. IsNew always returns
/// false. getCost multiplies the info's num by goodsNum, so num 20 and goodsNum 3 give 60.
/// </summary>
public class UserGoodsData : UserGoodsDataBase , IPackageData
{
	public UserGoodsData() { }

	public GoodsInfoData GetGoodsInfo()
	{
		return StaticData.Instance.GoodsDictionary[goodsId];
	}

	public EquipInfoData getItemInfo()
	{
		return GetGoodsInfo().getItem();
	}

	public string GetName()
	{
		return getItemInfo().GetName();
	}

	public int GetItemType()
	{
		return GetGoodsInfo().itemType;
	}

	public int GetID()
	{
		return GetGoodsInfo().itemId;
	}

	public string GetDesc()
	{
		return getItemInfo().GetDesc();
	}

	public string GetIcon()
	{
		return getItemInfo().GetIcon();
	}

	public int GetQuality()
	{
		return getItemInfo().GetQuality();
	}

	public int GetSubType()
	{
		return getItemInfo().GetSubType();
	}

	public int GetNumber()
	{
		return goodsNum;
	}

	public bool IsNew()
	{
		return false;
	}

	public int getCost()
	{
		return GetGoodsInfo().num * goodsNum;
	}
}
