

/// <summary>
/// Holds one stored item as an id and a count, and reads its name, type, quality, level, icon and
/// other details from the static equipment table entry for that id on every call. The static
/// comparers sort items by those looked-up values.
/// </summary>
public class UserStoreData : UserStoreDataBase,IPackageData
{
	public bool isNew;
	public int isSmeltnum;

	public UserStoreData()
	{

	}

	/// <summary>
	/// Orders by type ascending, then quality and level descending, then id ascending; two items of
	/// the same type with quality 3 and 2 put the quality 3 item first.
	/// </summary>
	public static int CompareFunc(UserStoreData a, UserStoreData b)
	{
		if (a.getItemInfo().type > b.getItemInfo().type)
			return 1;
		else if (a.getItemInfo().type < b.getItemInfo().type)
			return -1;

		//然后比较品质
		if (a.GetQuality() < b.GetQuality())
			return 1;
		if (a.GetQuality() > b.GetQuality())
			return -1;
		//然后比较等级
		if (a.GetLevel() < b.GetLevel())
			return 1;
		if (a.GetLevel() > b.GetLevel())
			return -1;
		//最后比较ID
		if (a.id > b.id)
			return 1;
		else if (a.id < b.id)
			return -1;
		else
			return 0;
	}

	/// <summary>
	/// Puts higher quality first, while CompareFunc3 puts lower quality first.
	/// </summary>
	public static int CompareFunc2(UserStoreData a, UserStoreData b)
	{
		if (a.GetQuality() < b.GetQuality())
			return 1;
		if (a.GetQuality() > b.GetQuality())
			return -1;
		return 0;
	}

	public static int CompareFunc3(UserStoreData a, UserStoreData b)
	{
		if (a.GetQuality() > b.GetQuality())
			return 1;
		if (a.GetQuality() < b.GetQuality())
			return -1;
		return 0;
	}

	/// <summary>
	/// Items whose count reaches their formation materialNum sort before items that fall short;
	/// when both or neither reach it, or either has no formation info, CompareFunc decides.
	/// </summary>
	public static int CompareFunc4(UserStoreData a, UserStoreData b)
	{
		EquipFormationInfoData aStuff = a.getItemInfo().getSysInfoBymId();
		EquipFormationInfoData bStuff = b.getItemInfo().getSysInfoBymId();
		if (aStuff != null && bStuff != null)
		{
			if (a.num < aStuff.materialNum && b.num >= bStuff.materialNum)
				return 1;
			if (a.num >= aStuff.materialNum && b.num < bStuff.materialNum)
				return -1;
			return CompareFunc(a, b);
		}
		return CompareFunc(a,b);
	}

	public EquipInfoData getItemInfo()
	{
		// The dictionary indexer throws KeyNotFoundException for an id absent from the table.
		return StaticData.Instance.equipDictionary[id];
	}

	public bool isMoneyItem()
	{
		if (id >= 40005 && id <= 40009)
			return true;
		else
			return false;
	}

	public bool isEnchantItem()
	{
		//强化石,精石,金钢石
		if (id == 40010 || id == 40011 || id==40012)
			return true;
		else
			return false;

	}

	public bool canBeUsed()
	{
		if (getItemInfo() == null)
			return false;
		return getItemInfo().canBeUsed();
	}

	public string GetName()
	{
		return getItemInfo().GetName();
	}

	public int GetID()
	{
		return id;
	}

	public int GetItemType()
	{
		return getItemInfo().GetItemType();
	}

	public string GetDesc()
	{
		return getItemInfo().desc;
	}

	public string GetIcon()
	{
		return getItemInfo().icon;
	}

	public int GetQuality()
	{
		return (int)getItemInfo().quality;
	}

	public int GetSubType()
	{
		return getItemInfo().type;
	}

	public int GetLevel()
	{
		return (int)getItemInfo().level;
	}

	public int GetNumber()
	{
		// Clamps the stored count itself, so 12000 becomes 9999 for every later read too.
		if (num >= 10000)
			num = 9999;
		return num;
	}

	public bool IsNew()
	{
		return isNew;
	}

	public int GetEnchantValue()
	{
		return getItemInfo().enchantValue;
	}

	public int GetComposePrice()
	{
		return getItemInfo().composePrice;
	}
}
