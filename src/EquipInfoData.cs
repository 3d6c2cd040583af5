/*
 * Wraps one equipment row from StaticData and exposes it through IPackageData; the owned count
 * comes from Profile on each call. Lookups derived from other StaticData tables are computed on
 * first request and kept in private fields for the life of the object. These include recipes that
 * use the item as material, recipes that produce it, hero ranks that list it, and its summed
 * attributes. They therefore need StaticData.SetData to have run first. checkCanSyn walks
 * producing recipes recursively to decide whether the item can be built from owned or buildable
 * materials.
 */
using System;
using System.Collections.Generic;

public class EquipInfoData : EquipInfoDataBase, IPackageData
{
    /**
     * 可合成信息
     */
	private List<EquipFormationInfoData> fmtEquip;

    /**
     * 可装备英雄信息
     */
	private List<HeroRankInfoData> hrs;

    /** 是否可以合成出的sysinfo */
    private List<EquipFormationInfoData> _sysInfo;

    public EquipInfoData() { }

    #region IPackageData

    public string GetName()
    {
        return name;
    }

    public string GetDesc()
    {
        return desc;
    }

    public string GetIcon()
    {
        return icon;
    }

    public int GetQuality()
    {
        return quality;
    }

    public int GetID()
    {
        return id;
    }

    public int GetSubType()
    {
        return type;
    }

    public int GetItemType()
    {
        return (int)PackageData.PackageType.EQUIPMENT;
    }

    /// <summary>
    /// The count is not stored on the row; Profile is asked on every call, so it follows the
    /// current inventory.
    /// </summary>
    public int GetNumber()
    {
        return Profile.Instance.GetOwnNum(PackageData.PackageType.EQUIPMENT, id);
    }

    public bool IsNew()
    {
        return false;
    }

    #endregion
    /**
     * 获取合成信息
     */
	public List<EquipFormationInfoData> GetCombines()
    {
		// Built once from equipFormationDictionary from every recipe whose materialId equals this
		// id. Later calls return the same list instance, so a caller that edits it edits the
		// cache.
		if(fmtEquip == null)
		{
			fmtEquip = new List<EquipFormationInfoData>();
			foreach (var fmt in StaticData.Instance.equipFormationDictionary)
			{
				if (fmt.Value.materialId == id)
				{
					fmtEquip.Add(fmt.Value);
				}
			}
		}
        return fmtEquip;
    }

    /**
     * 获取可装备英雄信息
     */
	public List<HeroRankInfoData> GetEquipableHeros()
    {
		// A rank is added when any of its six equip slots holds this id. The whole condition is
		// tested once per rank, so a rank that lists the item twice still appears once.
		if(hrs == null)
		{
			hrs = new List<HeroRankInfoData>();
			foreach (var hr in StaticData.Instance.herorankDictionary)
			{
				if (hr.Value.equip1 == id || hr.Value.equip2 == id || hr.Value.equip3 == id || hr.Value.equip4 == id || hr.Value.equip5 == id || hr.Value.equip6 == id)
				{
					hrs.Add(hr.Value);
				}
			}
		}
		return hrs;
	}

    /// <summary>
    /// Returns the first recipe met in dictionary enumeration order that uses this item as
    /// material, or null; unlike GetCombines, the result is not cached.
    /// </summary>
    public EquipFormationInfoData getSysInfoBymId()
    {
        foreach (var info in StaticData.Instance.equipFormationDictionary.Values)
        {
            if (this.id == info.materialId)
                return info;
        }
        return null;
    }

    public List<EquipFormationInfoData> getSysInfoByEquipId()
    {
        // Recipes whose product is this item, cached on first call the same way as fmtEquip.
        if (_sysInfo == null)
        {
            _sysInfo = new List<EquipFormationInfoData>();
            foreach (var info in StaticData.Instance.equipFormationDictionary)
            {
                if (this.id == info.Value.productId)
                    _sysInfo.Add(info.Value);
            }
        }
        return _sysInfo;
    }
  
    /// <summary>
    /// Each recipe that produces this item passes if its material is already owned in full, or if
    /// that material can itself be built. Example: with three recipes, two met by owned stock and
    /// one whose material nothing produces, suc ends at 2 of 3, so the result is false.
    /// </summary>
    public bool checkCanSyn(int num = 1)
    {
        List<EquipFormationInfoData> sysInfos = getSysInfoByEquipId();

        // An item that no recipe produces cannot be built; this is also where the recursion stops
        // for base materials.
        if (sysInfos.Count <= 0) return false;

        int suc = 0;
        for (int i = 0; i < sysInfos.Count; i++)
        {
            EquipFormationInfoData info = sysInfos[i];
            if (info.checkNumFull())
            {
                suc++;
            }
            else
            {
                // The recursive call reads the material's own cached recipe list from its
                // EquipInfoData instance.
                EquipInfoData matiral = StaticData.Instance.equipDictionary[info.materialId];
                if (matiral.checkCanSyn())
                {
                    suc++;
                }
            }
        }
        // Every recipe must pass; one failing recipe makes the whole item fail.
        return suc == sysInfos.Count;
    }

    /// <summary>
    /// Built lazily on first read; enchantattr is filled by the same pass, so it stays null until
    /// this property or GetPropertyattrInfo runs.
    /// </summary>
    public float[] PropertyattrInfo
    {
        get
        {
            if (_propertyattrInfo == null)
                GetPropertyattrInfo();
            return _propertyattrInfo;
        }
    }
    private float [] _propertyattrInfo;
    public float[] enchantattr;

    /// <summary>
    /// Sums every attribute row with this equipId into 15 slots indexed by type minus 1: base
    /// values go to _propertyattrInfo and step values to enchantattr. A row of type 3 adds to index
    /// 2; a type outside 1 to 15 throws IndexOutOfRangeException. Each call rebuilds both arrays
    /// from zero.
    /// </summary>
    public void GetPropertyattrInfo()
    {
        _propertyattrInfo = new float[15];
        enchantattr = new float[15];

        foreach (EquipAttributeInfoData attrInfo in StaticData.Instance.equipAttrDictionary.Values)
        {
            if (attrInfo.equipId == this.id)
            {
                _propertyattrInfo[attrInfo.type - 1] += attrInfo.baseAttribute;
                enchantattr[attrInfo.type-1] += attrInfo.step;
            }
        }
    }

    public string getAttrName()
    {
        // Hands the lazily built attribute array to UserHeroData.getAttrName.
        return UserHeroData.getAttrName(PropertyattrInfo);
    }

    public bool canBeUsed()
    {
        // Only ids 40001 through 40004 inclusive count as usable.
        return id >= 40001 && id <= 40004;
    }
}
