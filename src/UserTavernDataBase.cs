/*
 * Protobuf-net message with last times and counts for sets _1 and _3, first-time ints, and
 * cooldown and limit constants; there are no _2 fields.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserTavernDataBase : Data
{
    public UserTavernDataBase()
    {
    }

    [ProtoMember(1)]
    public int lastTime_1;

    [ProtoMember(2)]
    public int times_1;

    // 钻石卡池
    [ProtoMember(3)]
    public int lastTime_3;

    [ProtoMember(4)]
    public int times_3;

    // 初皇抽卡
    [ProtoMember(5)]
    public int firstType1;

    // 钻石卡池
    [ProtoMember(6)]
    public int firstType3;

    [ProtoMember(7)]
    public int firstPayType3;

    [ProtoMember(8)]
    public int firstPayType4;

    /// <summary>
    /// 5 * 60 evaluates to 300 seconds.
    /// </summary>
    public static readonly int CD_TIME_1 = 5 * 60;//五分钟
    /// <summary>
    /// 60 * 60 * 46 evaluates to 165600 seconds.
    /// </summary>
    public static readonly int CD_TIME_3 = 60 * 60 * 46;//46小时
    public static readonly int MAX_TIMES = 5;
}
