/*
 * Protobuf-net contract for one achievement config row. Tags 1 to 9 identify each field on the
 * wire, so changing a number breaks reading data that was already encoded.
 */
using ProtoBuf;

[ProtoContract]
public class AchievementInfoDataBase : Data
{
    [ProtoMember(1)]
    public int id; // 成就ID
    [ProtoMember(2)]
    public int type; // 大分类
    [ProtoMember(3)]
    public string name; // 名字
    [ProtoMember(4)]
    public string desc; // 描述
    [ProtoMember(5)]
    public string icon; // 图标
    [ProtoMember(6)]
    public int getType; // 获得类型
    [ProtoMember(7)]
    public int var1; // 参数
    [ProtoMember(8)]
    public int count; // 次数
    [ProtoMember(9)]
    public int display; // 上榜ID
	public AchievementInfoDataBase()
	{
	}
}
