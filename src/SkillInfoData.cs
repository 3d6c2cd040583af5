/*
 * Wraps a skill table row. It prices skill upgrades, loads its JSON lazily from the skill JSON
 * table and filters skill id lists by position. It also exposes the skill as an IPackageData
 * entry, follows initialActionId to its action and damage rows, and renders level-dependent
 * tooltip text from damageDesc.
 */
using System;
using System.Collections.Generic;




/// <summary>
/// skill
/// </summary>
public class SkillInfoData : SkillInfoDataBase,IPackageData
{
	public SkillInfoData()
	{
	}
	public static int SKILLTYPE1=1;
	public static int SKILLTYPE2=2;
	public static int SKILLTYPE3=3;
	public static int SKILLTYPE4=4;

	
	/// <summary>
	/// priceType 1 costs 1000 per level, 2 adds 10000 and 3 adds 40000, so level 5 at type 2 costs
	/// 15000; other types cost 0.
	/// </summary>
	public int getSkillLvCost(int lv)
	{
		if (priceType == 1)
		{
			return lv * 1000;
		}

		if (priceType == 2)
		{
			return lv * 1000 + 10000;
		}

		if (priceType == 3)
		{
			return lv * 1000 + 40000;
		}

		return 0;
	}

	private string _json;
	public string json
	{
		get
		{
			// The first read fills _json from the skill JSON table by jsonId; a value set earlier
			// is kept.
			if (_json == null)
				jsonhandler();
			return _json;
		}
		set
		{
			_json = value;
		}
	}

	private void jsonhandler()
	{
		SkillJsonInfoData jinfo = StaticData.Instance.skilljsonDictionary[jsonId];
		this.json = jinfo.json;
	} 
	
	public static List<SkillInfoData> generSkillData(string skillarr,int ranklimit=-1)
	{
		List<SkillInfoData> tskilllist = new List<SkillInfoData>();

		string[] ii = skillarr.Split(new char[] { ',' });
		foreach (string i in ii)
		{
			int ti = int.Parse(i);
			SkillInfoData skillitem = StaticData.Instance.skillDictionnary[ti];
			// Without a limit, skills at position 0 are left out. With a limit, every skill whose
			// position is at most the limit is kept, position 0 included.
			if (ranklimit == -1)
			{
				if (skillitem.position != 0)
				{
					tskilllist.Add(skillitem);
				}
			}
			else if (ranklimit >= skillitem.position)
			{				
				tskilllist.Add(skillitem);
			}

		}
		return tskilllist;
	}

	public string GetName()
	{		
		return this.name;
	}
    
	public string GetDesc()
	{
		return  name;
	}
    
	public string GetIcon()
	{
		return this.icon;
	}

	/// <summary>
	/// Position serves as both quality and subtype here.
	/// </summary>
	public int GetQuality()
	{		
		return position;
	}
    
	public int GetID()
	{
		return id;
	}
    
	public int GetSubType()
	{
		return position;
	}

	public int GetItemType()
	{
		return (int)ItemType.SKILL;
	}

	public int GetNumber()
	{
		return 1;
	}

	public bool IsNew()
	{ 
		return false;
	}

	public SkillActionInfoData getActionItem()
	{
		return StaticData.Instance.skillActionDictionnary [initialActionId];
	}

	public SkillDamageInfoData getDamageItem()
	{
	
		SkillActionInfoData action = getActionItem ();
		if (action == null) {
		
			return null;
		}
        // Null when there is no action or its damageId is 0.
        if (action.damageId == 0)
            return null;
        return StaticData.Instance.skillDamageDictionnary[action.damageId];
	}

    public string getTipDesc(int level)
	{
        // Each ';' part is rendered on its own line, with no trailing newline.
        string[] strs= this.damageDesc.Split(new char[]{';'});
        string str = string.Empty;
        for (int i = 0; i < strs.Length;i++ ){
            string nstr = (i < strs.Length - 1) ? "\n" : string.Empty;
            str= str+getDescs(strs[i],level)+ nstr;
        }
        return str;
	}

    public string getDescs(string str, int level) {
     
        char[] charArr = str.ToCharArray();
        string format = string.Empty;
        string expression = string.Empty;
        bool isLeft = false;

        // '$' is always dropped and 'L' always puts the level into the expression, so neither
        // shows as literal text. Inside braces, other characters that are neither digits nor dots
        // are wrapped in '&' separators.
        foreach (Char ss in charArr)
        {
            switch (ss)
            {
                case '{': format = format + '{' + '0'; isLeft = true; break;
                case '}': format = format + '}'; isLeft = false; break;
                case '$': break;
                case 'L': expression = expression + level + '&'; break;
                default: if (isLeft) expression = expression + ((!isNumber(ss) && (ss!= '.')) ? ('&' + ss.ToString() + '&') : string.Empty + ss).ToString(); else format = format + ss; break;
            }
        }
        Expression exp;
        exp = new Expression();
        exp.clac(expression);
        // Every placeholder is {0} and reads the single value from expression. At level 3,
        // "Deals {L*10} dmg" gives "Deals {0} dmg" with expression "3&&*&10".
        return string.Format(format, exp.clac(expression));
    }

    private bool isNumber(int ch)
    {
        return ((ch >= '0') && (ch <= '9'));
    }
}
