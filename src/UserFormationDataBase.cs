/*
 * Protobuf-net message for one lineup: a type, five hero slots and a talent page id, keyed by
 * type. The TYPE_ constants run from 1 through 17 with no gaps or repeats, and their prefix
 * mirrors the type field.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserFormationDataBase : Data
{
    public UserFormationDataBase()
    {
    }

    [ProtoMember(1)]
    public int type;

    /// <summary>
    /// hero1 to hero5 use tags 2 to 6, so hero n is tag n + 1; hero3, for example, is tag 4.
    /// </summary>
    [ProtoMember(2)]
    public int hero1;

    [ProtoMember(3)]
    public int hero2;

    [ProtoMember(4)]
    public int hero3;

    [ProtoMember(5)]
    public int hero4;

    [ProtoMember(6)]
    public int hero5;

    [ProtoMember(7)]
    public int talentPageId;

    public static readonly int TYPE_TOLLGATE = 1;

    public static readonly int TYPE_HUARONGDAO = 2;

    public static readonly int TYPE_COLOSSEUM_ATTACK = 3;

    public static readonly int TYPE_COLOSSEUM_DEFEND = 4;

    public static readonly int TYPE_TRAINING = 5;

    public static readonly int TYPE_CAVE = 6;

    public static readonly int TYPE_SUMMONER = 7;

    public static readonly int TYPE_UNION_BOSS = 8;

    public static readonly int TYPE_GVG_ATTACK = 9;
    public static readonly int TYPE_GVG_DEFEND = 10;

    public static readonly int TYPE_DEFEAT_DEMON = 11;

    public static readonly int TYPE_TRAINING_1 = 12;
    public static readonly int TYPE_TRAINING_2 = 13;
    public static readonly int TYPE_TRAINING_3 = 14;

    public static readonly int TYPE_MINE = 15;

    public static readonly int TYPE_WORLDBOSS = 16;

    /// <summary>
    /// A new constant would take 18; reusing an existing value would make two constants equal.
    /// </summary>
    public static readonly int TYPE_HONORARENA = 17; // 竞技场

    public static readonly string PRIMARY_KEY = "type";
}
