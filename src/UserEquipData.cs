/*
 * Equipment instance whose stats are the static base attributes plus level times the per-level
 * enchant values. Propertyattr computes them lazily into a 15-slot array on first read, and
 * getAllAttrName builds a colour-tagged text listing from the same data.
 */
using UnityEngine;
public class UserEquipData : UserEquipDataBase
{
	public UserEquipData() { }

	public EquipInfoData GetInfo()
	{
		return StaticData.Instance.equipDictionary[equipId];
	}

	float[] _propertyattr;
	public void GetPropertyattr()
	{
		_propertyattr = new float[15];
		float[] attr = GetInfo().PropertyattrInfo;
		float[] enchantattr = GetInfo().enchantattr;
		for (int i = 0; i < attr.Length; i++)
		{
			if (attr[i] > 0)
			{
				// Only attributes with a positive base get the enchant bonus; a base of 10, an
				// enchant value of 2 and level 3 give 16.
				_propertyattr[i] += attr[i] + level * enchantattr[i];
			}
		}
	}

	public float[] Propertyattr
	{
		get
		{
			if (_propertyattr == null)
			{
				GetPropertyattr();
			}
			return _propertyattr;
		}
		set
		{
			_propertyattr = value;
		}
	}

	public string getAttrName()
	{
		return UserHeroData.getAttrName(Propertyattr);
	}

	public string getAllAttrName()
	{
		float[] attr = GetInfo().PropertyattrInfo;
		float[] enchantattr = GetInfo().enchantattr;
		string strlist = string.Empty;
		bool isnull = true;
		for (int i = 0; i < attr.Length; i++)
		{
			float v = attr[i];
			float ench = (enchantattr[i]) * level;
			if (v > 0)
			{
				isnull = false;
				// Attribute 10 is displayed multiplied by 1000.
				if (i== 10)
					strlist += Localization.Get("property" + i) + " +" + v*1000;
				else
					strlist += Localization.Get("property" + i) + " +" + v;
				if (ench > 0)
				{
					// Enchant bonuses of at most 1 are rounded to three decimals before display.
					if (ench <= 1)
					{
						ench = Mathf.Round(ench * 1000) / 1000;
					}
					if (i == 10)
					{
						strlist += "[1E90FF]" + " (+" + ench*1000 + ")[-]";
					}
					else
					{
						strlist += "[1E90FF]" + " (+" + ench + ")[-]";
					}
				}
				strlist += "\n";
			}
		}
		// With no positive attribute, the localized "propetynull" text is returned.
		return isnull ? Localization.Get("propetynull") : strlist;
	}
}
