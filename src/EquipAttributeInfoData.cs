/*
 * Adds no members; StaticData loads these into equipAttrDictionary, which
 * EquipInfoData.GetPropertyattrInfo sums.
 */
using UnityEngine;

public class EquipAttributeInfoData : EquipAttributeInfoDataBase
{
	public EquipAttributeInfoData(){}
}
