/*
 * Protobuf-net message that gathers many per-player counters, last-used times, flags and strings
 * for separate features under tags 1 to 41. Many features come as a count paired with a last time,
 * such as midasTimes with midasLastTime or swornTimes with swornLastTime. This class never resets
 * a count when time moves on, so that work happens outside it. Several members are strings whose
 * content nothing here parses or checks.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserExtendDataBase : Data
{
    public UserExtendDataBase()
    {
    }

    /// <summary>
    /// Tags 1 to 41 are all in use with no gaps, so a new member should take 42.
    /// </summary>
    [ProtoMember(1)]
    public int sound = 0;

    [ProtoMember(2)]
    public int midasTimes = 0;

    [ProtoMember(3)]
    public int midasLastTime = 0;

    /// <summary>
    /// energyPayTimes is the matching count; unlike the first three fields, these have no
    /// initializer, which makes no difference for an int.
    /// </summary>
    [ProtoMember(4)]
    public int energyPayLastTime;

    [ProtoMember(5)]
    public int energyPayTimes;

    //英雄道砍杀次数
    [ProtoMember(6)]
    public int huarongdaoTimes;
    [ProtoMember(7)]
    public int huarongdaoLastTime;
    [ProtoMember(8)]
    public string huarongdaoHero;
    //社区关卡
    [ProtoMember(9)]
    public int campaign1;
    //玩友之声
    [ProtoMember(10)]
    public int campaign2;
    //扫荡
    [ProtoMember(11)]
    public int sweep;
    //成就
    [ProtoMember(12)]
    public int achievementPoint;
    //爵位奖励
    [ProtoMember(13)]
    public int achievementReward;

    //时光峡谷次数
    [ProtoMember(14)]
    public int sRiftTimes;
    //刷新时光峡谷cd
    [ProtoMember(15)]
    public int sRiftLastTime;

    //技能点购买时间
    [ProtoMember(16)]
    public int skillPointPayLastTime;
    //技能点购买次数
    [ProtoMember(17)]
    public int skillPointPayTimes;

    //召唤师峡谷，开启状态
    [ProtoMember(18)]
    public int sRiftOpened;

    [ProtoMember(19)]
    public int monthCardTimes;
    [ProtoMember(20)]
    public int monthCardAwardTime;


    //最后一次领取时间
    [ProtoMember(21)]
    public int lastct;
    //新手引导步骤
    [ProtoMember(22)]
    public int newstep;
    //系统邮件ID
    [ProtoMember(23)]
    public int systemMailId;

    //开关
    [ProtoMember(24)]
    public string pushFlag;
    //工会每日奖励领取时间
    [ProtoMember(25)]
    public int unionDayRewardTime;
    //工会当日捐献金币次数
    [ProtoMember(26)]
    public int unionDonateGoldTime;
    //工会当日捐献钻石次数 
    [ProtoMember(27)]
    public int unionDonateDiamondTime;
    //工会BOSS当日可以攻击次数
    [ProtoMember(28)]
    public int challengeBossTimes;
    //工会BOSS最后一次攻击时间
    [ProtoMember(29)]
    public int challengeBossLastTime;
    //新手教程完成时间
    [ProtoMember(30)]
    public int newFinishTime;
    //内部号充值字符串显示
    [ProtoMember(31)]
    public string newRechargeReward;
    //开启过的建筑
    [ProtoMember(32)]
    public string buildOpen;
    //开启常驻功能
    [ProtoMember(33)]
    public string funRemind;

    [ProtoMember(34)]
    public string rechargeRecords;

    /// <summary>
    /// A string field is already null by default, so = null only makes that explicit.
    /// </summary>
    [ProtoMember(35)]
    public string newbieBuild = null;  // 新手引导中 建筑建造完毕时的显示关卡数

    [ProtoMember(36)]
    public int totalLoginDays = 0; // 总登陆的天数
    [ProtoMember(37)]
    public string totalLoginReward = null; // 领取过的总登陆奖励

    //结义
    [ProtoMember(38)]
    public int swornTimes;
    [ProtoMember(39)]
    public int swornLastTime;

    // 竞技场
    [ProtoMember(40)]
    public int arenaDailyHonors = 0; // 当天共获得的竞技场荣誉
    [ProtoMember(41)]
    public int arenaDailyBuy = 0; // 当天购买次数
}
