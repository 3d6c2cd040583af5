/// <summary>
/// item
/// </summary>
public class ItemData : ItemDataBase,IPackageData
{
	public int num;
    public ItemData()
    {
    }

	public static ItemData CreateFrom(ItemDataBase value)
	{
		return ItemData.CreateFrom(value.itemType,value.itemId,value.itemNum);
	}

	/// <summary>
	/// Builds a new item with the given type, id and count. num stays 0 and nothing is looked up.
	/// </summary>
	public static ItemData CreateFrom(int itemType,int itemId,int itemNum)
	{
		ItemData data = new ItemData();
		data.itemType = itemType;
		data.itemId = itemId;
		data.itemNum = itemNum;
		return data;
	}

	/// <summary>
	/// Converts any package entry through its IPackageData getters; a SkillInfoData, for example,
	/// becomes type SKILL with its id and a count of 1.
	/// </summary>
	public static ItemData CreateFrom(IPackageData t)
	{
		return CreateFrom(t.GetItemType(), t.GetID(), t.GetNumber());
	}

	/// <summary>
	/// Converts an entry of itemType 2 into that hero's soul pieces, with count × soulNum at the
	/// initial star. 2 heroes needing 30 souls each give 60 pieces, and any other type returns
	/// null.
	/// </summary>
	public static ItemData HeroToSoul(ItemData idb)
	{
		if (idb.itemType == 2)
		{
			ItemData result = new ItemData();
			HeroInfoData heroinfo = StaticData.Instance.heroDictionary[idb.itemId];
			result.itemType = (int)ItemType.PIECE;
			result.itemId = heroinfo.soul;
			result.itemNum = idb.itemNum * heroinfo.getHeroStar().soulNum;
			return result;
		}
		return null;
	}

	/// <summary>
	/// True for the listed RESOURCE_ types. Their name, text and icon come from localization keys
	/// and Global.getTypeIcon instead of a table record.
	/// </summary>
	private bool isUserVal()
	{
		return (itemType == (int)ItemType.RESOURCE_COIN 
			||itemType == (int)ItemType.RESOURCE_GOLD
			|| itemType == (int)ItemType.RESOURCE_POWER
			|| itemType == (int)ItemType.RESOURCE_EXP
			|| itemType == (int)ItemType.RESOURCE_MEDAL
			|| itemType == (int)ItemType.RESOURCE_COLONYRES
			|| itemType == (int)ItemType.RESOURCE_ARENAICON
			|| itemType == (int)ItemType.RESOURCE_SCORE
            || itemType == (int)ItemType.RESOURCE_HONOR
            || itemType == (int)ItemType.RESOURCE_ROUTEPAGE
            || itemType == (int)ItemType.RESOURCE_UNIONBOSSCOIN
			);		
	}

	public EquipInfoData getEquip()
	{
		return StaticData.Instance.equipDictionary[itemId];
	}

   
	public HeroInfoData getHero()
	{
		return StaticData.Instance.heroDictionary[itemId];
	}
    
    /// <summary>
    /// Resolved in this order: equipment or paper from the equip table, heroes from the hero table,
    /// resources from the "itemtype" + type key, then the special types 200 and 201 by id. Anything
    /// else gives null, and a resource of type 5 looks up "itemtype5".
    /// </summary>
    public string GetName()
    {
        if (itemType == (int)ItemType.EQUIP||itemType == (int)ItemType.PAPER)
		{
			return getEquip().name;
		}
        if (itemType == (int)ItemType.HERO)
		{
			return getHero().name;
		}
        if (isUserVal())
        {           
			return Localization.Get("itemtype" + itemType);
        }
        if (itemType == 200)
        {
            if (itemId == 1)
            return Localization.Get("magicDropName");
            if (itemId == 16)
            return Localization.Get("hotActivityDropType3");
        }
        if (itemType == 201)
        {
            if (itemId == 1)
            return Localization.Get("hotActivityDropType1");
            if (itemId == 2)
            return Localization.Get("hotActivityDropType2");
        }
        return null;
    }

	public string getColorName()
	{
		// Quality 0 or less, as for resources, uses the first color; otherwise quality is 1-based
		// into COLORS_STR.
		string tt = GetQuality() <= 0 ?  Global.COLORS_STR[0] :Global.COLORS_STR[GetQuality() - 1];
		return ("[" + tt + "]"+GetName() +"[-]");

	}


	/// <summary>
	/// Same lookup as GetName but with "itemtypedesc" keys. Ids 1 and 2 of type 201 share one
	/// description.
	/// </summary>
	public string GetDesc()
	{
		if (itemType == (int)ItemType.EQUIP || itemType == (int)ItemType.PAPER)
		{
			return getEquip().desc;
		}
        if (itemType == 200)
        {
            if (itemId == 1)
            return Localization.Get("magicDropTips");
            if (itemId == 16)
            return Localization.Get("hotActivityDropDesc3");
        }
        if (itemType == 201)
        {
            if (itemId == 1 || itemId == 2)
            return Localization.Get("hotActivityDropDesc1");
        }
        if (itemType == (int)ItemType.HERO)
        {
            return getHero().desc1;
        }
        if (isUserVal())
        {
			return Localization.Get("itemtypedesc" + itemType);
        }
        return null;
    }

    /// <summary>
    /// Resources are checked first and use Global.getTypeIcon; unmatched types give null.
    /// </summary>
    public string GetIcon()
    {
        if (isUserVal())
        {
            return Global.getTypeIcon(itemType);
        }
		if (itemType == (int)ItemType.EQUIP || itemType == (int)ItemType.PAPER)
		{
			return getEquip().icon;
		}
		if (itemType == (int)ItemType.HERO)
		{
			return getHero().icon;
		}
        if (itemType == 200)
        {
            if (itemId == 1)
            return "activityKey";
            if (itemId == 16)
            return "activityDropType3";
        }
        if (itemType == 201)
        {
            if (itemId == 1)
            return "activityDropType1";
            if (itemId == 2)
            return "activityDropType2";
        }
        return null;
    }

    /// <summary>
    /// Equipment uses its table quality and heroes are fixed at 4. Resources give 0, and everything
    /// else, paper included, gives 1.
    /// </summary>
    public int GetQuality()
    {
        if (itemType == (int)ItemType.EQUIP)
        {
            return getEquip().quality;
        }
        if (itemType == (int)ItemType.HERO)
        {
            return 4;
        }
        if (isUserVal())
        {
            return 0;
        }
        return 1;
    }

    public int GetID()
    {
        return itemId;
    }

    /// <summary>
    /// Only equipment and paper have a subtype, which is their equip type; others give 0.
    /// </summary>
    public int GetSubType()
    {
		if (itemType == (int)ItemType.EQUIP || itemType == (int)ItemType.PAPER)
		{
			return getEquip().type;
		}
		return 0;
    }

	public int GetItemType()
	{
		return itemType;
	}

	public int GetNumber()
	{
		return itemNum;
	}

	public bool IsNew()
	{
		return false;
	}
}
