/*
 * Protobuf-net message for the main player record: identity, currencies, level and experience,
 * energy and skill point pools, union membership, recharge totals and arena counters, under tags 1
 * to 38 with no gaps. The static readonly members at the end hold caps and recovery intervals and
 * are not serialized. Nothing in this class clamps energy to energyMax or level to MAX_LEVEL.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserDataBase : Data
{
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create the object when it deserializes.
    /// </summary>
    public UserDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int serverId;

    [ProtoMember(3)]
    public string name;

    [ProtoMember(4)]
    public string imgurl;

    [ProtoMember(5)]
    public int diamond;

    [ProtoMember(6)]
    public int gold;

    [ProtoMember(7)]
    public int exp;

    [ProtoMember(8)]
    public int level;

    [ProtoMember(9)]
    public int energy;

    [ProtoMember(10)]
    public int energyMax;

    [ProtoMember(11)]
    public int energyUgt;

    [ProtoMember(12)]
    public int skillPoint;

    [ProtoMember(13)]
    public int skillPointMax;

    [ProtoMember(14)]
    public int skillPointUgt;

    [ProtoMember(15)]
    public int vipLevel;
    
    [ProtoMember(16)]
    public int tollgate;

    [ProtoMember(17)]
    public int createTime;

    [ProtoMember(18)]
    public int loginTime;

    [ProtoMember(19)]
    public int dragonCoin;

    [ProtoMember(20)]
    public int wrestlerCoin;

    [ProtoMember(21)]
    public int unionId;

    [ProtoMember(22)]
    public string unionName;

    [ProtoMember(23)]
    public int talentPoint;

    [ProtoMember(24)]
    public int leaveUnionTime;

    [ProtoMember(25)]
    public int summonerSkillDefault;

    [ProtoMember(26)]
    public int vipExp;

    [ProtoMember(27)]
    public int leaveUnionType;

    [ProtoMember(28)]
    public int lastRechargeTime;

    [ProtoMember(29)]
    public int rechargeAmount;

    [ProtoMember(30)]
    public string platformId;

    [ProtoMember(31)]
    public string single;

    [ProtoMember(32)]
    public int loginDays;

    [ProtoMember(33)]
    public int mCardRechargeAmount;

    [ProtoMember(34)]
    public int mCardRechargeFlag;

    /// <summary>
    /// These explicit = 0 initializers equal the int default, so they change nothing.
    /// </summary>
    [ProtoMember(35)]
    public int arenaLastModify = 0;
    [ProtoMember(36)]
    public int arenaDayWins = 0; // 当日战斗胜利次数的计数
    [ProtoMember(37)]
    public int arenaCdEndTime = 0; // 失败冷却时间

    [ProtoMember(38)]
    public int honor = 0;

    public static readonly int ENERGY_MAX_NUM = 60;
    /// <summary>
    /// 5*60 evaluates to 300 seconds; SKILLPOINT_RECOVERY_TIME below has the same value.
    /// </summary>
    public static readonly int RECOVERY_TIME = 5*60;//秒

    public static readonly int SKILLPOINT_MAX_NUM = 20;
    public static readonly int SKILLPOINT_RECOVERY_TIME = 5 * 60;//秒

    public static readonly int MAX_LEVEL = 100;
    public static readonly int MAX_VIP_LEVEL = 15;

    public static readonly int NEWBIE_CHESTID = -1;
    /// <summary>
    /// Compare this cap with arenaDayWins; this class does not enforce it.
    /// </summary>
    public static readonly int DAY_ARENA_MAX_WIN = 10;
}
