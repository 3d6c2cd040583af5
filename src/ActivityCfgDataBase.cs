/*
 * Protobuf-net contract for one activity config row, tagged 1 to 11. Award fields stay raw
 * strings, and ActivityCfgData parses totalAward when asked.
 */
using ProtoBuf;

[ProtoContract()]
public class ActivityCfgDataBase : Data
{
    [ProtoMember(1)]
    public int type; // 类型
    [ProtoMember(2)]
    public int aId; // 活动id
    [ProtoMember(3)]
    public string name; // 活动名称
    [ProtoMember(4)]
    public string desc; // 活动描述
    [ProtoMember(5)]
    public string viewAward; // 预览奖励
    [ProtoMember(6)]
    public int startTime; // 开始时间
    [ProtoMember(7)]
    public int endTime; // 结束时间
    [ProtoMember(8)]
    public string dropAward; // 抽奖掉落池
    [ProtoMember(9)]
    public string totalAward; // 累计掉落池
    [ProtoMember(10)]
    public string propDrop; // 道具掉落
    [ProtoMember(11)]
    public string challengeId; // 关卡ID

    public ActivityCfgDataBase() : base()
    {

    }
}
