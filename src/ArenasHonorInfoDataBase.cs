/*
 * Protobuf-net contract for one arenas honor row: an id, a level and five int honor values, tagged
 * 1 to 7.
 */
using ProtoBuf;

[ProtoContract()]
public class ArenasHonorInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id; // 等级ID
	[ProtoMember(2)]
	public int level; // 当前关卡
	[ProtoMember(3)]
	public int copperHonor; // 铜币荣誉值
	[ProtoMember(4)]
	public int silverHonor; // 银币荣誉值
	[ProtoMember(5)]
	public int goldHonor; // 金币荣誉值
	[ProtoMember(6)]
	public int smallHonor; // 小荣誉值
	[ProtoMember(7)]
	public int bigHonor; // 大荣誉值
	public ArenasHonorInfoDataBase()
	{
	}
}
