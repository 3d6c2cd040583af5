/*
 * Adds no members to DescriptionInfoDataBase; StaticData loads these into descriptionDictionary.
 */
using UnityEngine;

public class DescriptionInfoData : DescriptionInfoDataBase
{
	public DescriptionInfoData(){}
}
