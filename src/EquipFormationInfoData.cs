/*
 * Links a material equipment to a product equipment through StaticData.equipDictionary, and checks
 * whether the player's owned count reaches materialNum.
 */
using UnityEngine;

public class EquipFormationInfoData : EquipFormationInfoDataBase
{
	public EquipFormationInfoData(){}

	/// <summary>
	/// Both properties use the dictionary indexer, so a missing id throws KeyNotFoundException.
	/// </summary>
	public EquipInfoData Product { get { return StaticData.Instance.equipDictionary[productId]; } }
	public EquipInfoData Matierial { get { return StaticData.Instance.equipDictionary[materialId]; } }

    public bool checkNumFull()
    {
        EquipInfoData data = StaticData.Instance.equipDictionary[materialId];
        var own = Profile.Instance.GetOwnNum(PackageData.PackageType.EQUIPMENT, data.id);
        return own >= materialNum;
    }
}
