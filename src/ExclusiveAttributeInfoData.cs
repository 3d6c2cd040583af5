/*
 * Extends one exclusive-weapon attribute row with lookups into the static tables and the player
 * profile: the equipment record, the row for the next weapon level, the heroes listed in
 * exclusiveHero and the owned piece count. GetPropertyattrInfo builds an attribute array with a
 * single filled slot. getAttrName calls it first so that the cached array is rebuilt before it is
 * read.
 */
using System;
using System.Collections.Generic;





/// <summary>
/// weapon
/// </summary>
public class ExclusiveAttributeInfoData : ExclusiveAttributeInfoDataBase
{
	private float[] _propertyattrInfo1;
	private float[] _propertyattrInfo2;

	private int _comparenum = 9999999;
	public int Comparenum{
		get{
			return _comparenum;
		}
		set{
			_comparenum=value;
		}
	}


	public EquipInfoData getInfo(){
			return StaticData.Instance.equipDictionary[weaponId];
	}

	public ExclusiveAttributeInfoData getNextInfo() { 
			// Rows are keyed "weaponId_level", so weapon 12 at level 3 looks up "12_4"; when no
			// such row exists, the method returns null.
			string key = weaponId + "_" + (weaponLevel+1);
			if (StaticData.Instance.ExclusiveDictinary.ContainsKey(key)) {
					return StaticData.Instance.ExclusiveDictinary[key];
			}
			return null;
	}

	public List<HeroInfoData> getHeroList()
	{
		// exclusiveHero is a comma-separated id list, and every entry must parse as an int. Ids
		// missing from heroDictionary are skipped.
		string[] tt = exclusiveHero.Split(new char[] { ',' });
		List<HeroInfoData> result = new List<HeroInfoData>();
		foreach (string t in tt)
		{
			HeroInfoData temphero;
			if (StaticData.Instance.heroDictionary.TryGetValue(int.Parse(t), out temphero))
			{
				result.Add(StaticData.Instance.heroDictionary[int.Parse(t)]);
			}
		}

		return result;

	}

	public int getPieceNum()
	{
		return Profile.Instance.GetOwnNum((int)ItemType.PIECE, weaponPiece);
	}

	public bool checkHasHero(int heroid)
	{
		string[] tt = exclusiveHero.Split(new char[] { ',' });
		foreach (string t in tt)
		{
			if (int.Parse(t) == heroid)
			{
				return true;
			}
		}
		return false;

	}

	public float[] GetPropertyattrInfo(int type)
	{
		if (type == 1)
		{
			_propertyattrInfo1 = new float[UserHeroData.ATTR_NUM];
			_propertyattrInfo1[basicId - 1] += basicAttribute;
			return _propertyattrInfo1;
		}
		else
		{
			_propertyattrInfo2 = new float[UserHeroData.ATTR_NUM];
			_propertyattrInfo2[exclusiveId - 1] += exAttribute;
			return _propertyattrInfo2;
		}

	}

	public string getAttrName(int type)
	{
		GetPropertyattrInfo(type);
		if (type == 1)
			return UserHeroData.getAttrName(_propertyattrInfo1);
		else
			return UserHeroData.getAttrName(_propertyattrInfo2);

	}




}
