/*
 * Holds additive combat attribute modifiers and applies or reverses buff and debuff effects on
 * them. A buffList or deBuffList owns one unitLess. Each add call takes the attribute id from an
 * effect's var1 and passes it to SetAttrById with a signed amount. The matching del call passes
 * the negated amount, so paired calls with the same effect data cancel out.
 */
using UnityEngine;

public class unitLess
{
    public float maxLife =0;      //最大生命值
    public float life=0;          //当前生命值             
    public float dmgall=0;        //伤害加成(不区分物魔) 
    public float armorall=0;      //物魔防减少，只包含对方的
    public float powerall=0;      //物魔穿透增加，攻击方的

    public float mrall = 0;     //物魔防减少，防御方的
    public float dmgsteal =0; //伤害吸取

    public float magicsteal = 0;//魔法吸取
    public float armorpenetrate = 0;//无视物理防御
    public float magicpenetrate = 0;//无视魔法防御
    public float crit = 0;//暴击概率     失效
    public float attackspeed=0;//攻速
    public float hpregen=0;//回血    跟失效
    public float energyregen=0;//回怒 跟失效

    public unitLess()
    {

    }
    /// <summary>
    /// Adds value to the field picked by id and returns the new total. An unknown id changes
    /// nothing and returns 0. life has no case here, so it can't be changed through this method.
    /// </summary>
    public float SetAttrById(int id,float value)
    {
        switch(id)
        {
            case (int)Attr.MAX_LIFE:
                return maxLife=maxLife+value;
            case (int)Attr.DMG_ALL:
                return dmgall=dmgall+value;
            case (int)Attr.ARMOR_ALL:
                return armorall=armorall+value;
            case (int)Attr.POWER_ALL:
                return powerall=powerall+value;
            case (int)Attr.MR_ALL:
                return mrall=mrall+value;
            case (int)Attr.DMG_STEAL:
                return dmgsteal=dmgsteal+value;
            case (int)Attr.MAGIC_STEAL:
                return magicsteal=magicsteal+value;
            case (int)Attr.ARMOR_PENETRATE:
                return armorpenetrate=armorpenetrate+value;
            case (int)Attr.MAGIC_PENETRATE:
                return magicpenetrate=magicpenetrate+value;
            case (int)Attr.CRIT:
                return crit=crit+value;
            case (int)Attr.ATK_SP:
                return attackspeed=attackspeed+value;
            case (int)Attr.HP_REGEN:
                return hpregen=hpregen+value;
            case (int)Attr.ENERGY_REGEN:
                return energyregen=energyregen+value;
            default:
                return 0;
        }
    }
}
public class buffList
{
    public unitLess u=new unitLess();
    public buffList()
    {
    }
    /// <summary>
    /// Uses var2 as a flat amount instead of the level-scaled formula that add and del use.
    /// </summary>
    public void add50(SkillBuffEffectInfoData b)
    {
        u.SetAttrById((int)b.var1, b.var2);
    }
    public void del50(SkillBuffEffectInfoData b)
    {
        u.SetAttrById((int)b.var1, -b.var2);
    }
    /// <summary>
    /// The amount is var3 plus skillLevel times var4. For var3 10, var4 2 and skillLevel 3, it adds
    /// 16, and del subtracts the same 16.
    /// </summary>
    public void add(SkillBuffEffectInfoData b)
    {
        u.SetAttrById((int)b.var1, (float)(b.var3+b.skillLevel*b.var4));
    }
    public void del(SkillBuffEffectInfoData b)
    {
        u.SetAttrById((int)b.var1, -(float)(b.var3 + b.skillLevel * b.var4));
    }
}
/// <summary>
/// Mirrors buffList with the signs swapped, so add lowers the attribute by the effect amount and
/// del adds it back.
/// </summary>
public class deBuffList
{
    public unitLess u = new unitLess();
    public deBuffList()
    {

    }
    public void add(SkillBuffEffectInfoData b)
    {
        u.SetAttrById((int)b.var1,-(float)( b.var3 + b.skillLevel * b.var4 ));
    }
    public void del(SkillBuffEffectInfoData b)
    {
        u.SetAttrById((int)b.var1, (float)(b.var3 + b.skillLevel * b.var4));
    }
}
/// <summary>
/// Holds a shield's amount, id and kind; the kind defaults to physical.
/// </summary>
public class buffShield
{
    public float values;
    public int id;
    public int type = (int)SHILED_TYPE.PHYSICAL;
}
