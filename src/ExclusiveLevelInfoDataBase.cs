/*
 * Protobuf-net row mapping a level to an upgradeNum count.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//专武升级属性表
public class ExclusiveLevelInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int level;

	[ProtoMember(3)]
	public int upgradeNum;
}
