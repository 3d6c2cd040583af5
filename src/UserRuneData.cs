/*
 * Presents a rune the player holds through IPackageData for package lists. Most getters read the
 * static equipment entry keyed by runeid, so a missing key throws KeyNotFoundException.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class UserRuneData : UserRuneDataBase, IPackageData
{
    public bool isNew;
    public bool isSmelt;
    public int num = 1;

    public UserRuneData()
    {
    }

    public EquipInfoData getItemInfo()
    {
        return StaticData.Instance.equipDictionary[this.runeid];
    }

    public string GetName()
    {
        return this.getItemInfo().GetName();
    }
    public int GetID()
    {
        return id;
    }
    public int GetItemType()
    {
        return this.getItemInfo().GetItemType();
    }

    public string GetDesc()
    {
        return this.getItemInfo().desc;
    }

    public string GetIcon()
    {
        return this.getItemInfo().icon;
    }
    public int GetQuality()
    {
        return this.getItemInfo().quality;
    }
    public int GetLevel()
    {
        return this.getItemInfo().level;
    }

    public int GetSubType()
    {
        return this.getItemInfo().type;
    }

    public bool IsNew()
    {
        return this.isNew;
    }

    public int GetNumber()
    {
        // Caps the count at 9999 and writes the cap back into num.
        if (this.num > 9999)
        {
            this.num = 9999;
        }
        return this.num;
    }
}
