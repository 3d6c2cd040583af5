/*
 * Protobuf-net message for one hero: star, rank, experience, level, one aSkillLevel and three
 * pSkillLevel values, plus huarongdao hp and energy.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserHeroDataBase : Data
{
    public UserHeroDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int star;

    [ProtoMember(3)]
    public int rank;

    [ProtoMember(4)]
    public int exp;

    [ProtoMember(5)]
    public int level;

    [ProtoMember(6)]
    public int aSkillLevel;

    /// <summary>
    /// The three pSkillLevel fields sit at tags 7 to 9, in suffix order.
    /// </summary>
    [ProtoMember(7)]
    public int pSkillLevel_1;

    [ProtoMember(8)]
    public int pSkillLevel_2;

    [ProtoMember(9)]
    public int pSkillLevel_3;

    [ProtoMember(10)]
    public int huarongdaoHp;

    [ProtoMember(11)]
    public int huarongdaoEnergy;

    public static readonly string PRIMARY_KEY = "id";
}
