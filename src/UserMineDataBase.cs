/*
 * Protobuf-net message for one mine record: a group, a user id, a status, fight and pay counters
 * and a lock time.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserMineDataBase : Data
{
    public UserMineDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int groupId;

    [ProtoMember(3)]
    public int userId;

    [ProtoMember(4)]
    public int status;

    [ProtoMember(5)]
    public int fightTimes;

    [ProtoMember(6)]
    public int payTimes;

    [ProtoMember(7)]
    public int lockTime;

    public static readonly int OPEN_LEVEL = 40;

    public static readonly int HERO_LOW_LEVEL = 35;

    public static readonly int GROUP_NUM = 30000000;

    /// <summary>
    /// 5 * 60 evaluates to 300 seconds.
    /// </summary>
    public static readonly int PROTECT_TIME = 5 * 60;//秒

    public static readonly int MINE_MAX_NUM = 5;

    /// <summary>
    /// MINE_MAX_NUM and FIGHT_MAX_NUM both equal 5 but are separate constants.
    /// </summary>
    public static readonly int FIGHT_MAX_NUM = 5;
}
