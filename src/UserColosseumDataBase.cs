/*
 * Protobuf-net message for a player's colosseum standing, with rank, win and challenge and payment
 * counters and their times; the price and limit constants stay off the wire.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserColosseumDataBase : Data
{
    public UserColosseumDataBase()
    {
    }

    [ProtoMember(1)]
    public int userId;

    [ProtoMember(2)]
    public int rank;

    [ProtoMember(3)]
    public int createTime;

    [ProtoMember(4)]
    public int updateTime;

    [ProtoMember(5)]
    public int challengeLastTime;

    [ProtoMember(6)]
    public int challengeTimes;

    [ProtoMember(7)]
    public int wins;

    [ProtoMember(8)]
    public int payLastTime;

    [ProtoMember(9)]
    public int payTimes;

    [ProtoMember(10)]
    public int highest;

    [ProtoMember(11)]
    public int vsId;

    [ProtoMember(12)]
    public int vsTime;

    /// <summary>
    /// 600 seconds is ten minutes.
    /// </summary>
    public static readonly int CD_TIME = 600;//秒

    /// <summary>
    /// PAY_PRICE and CD_PRICE share the value 50 but are separate constants, so either can change
    /// without the other.
    /// </summary>
    public static readonly int PAY_PRICE = 50;//元宝

    public static readonly int CD_PRICE = 50;//元宝

    public static readonly int CHALLENGE_LIMIT = 5;//可挑战次数
}
