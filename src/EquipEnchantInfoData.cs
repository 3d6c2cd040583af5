/*
 * Adds no members to EquipEnchantInfoDataBase; StaticData loads these into equipEnchantDictionary.
 */
using UnityEngine;

public class EquipEnchantInfoData : EquipEnchantInfoDataBase
{
	public EquipEnchantInfoData(){}
}
