/*
 * Protobuf-net record pairing an integer id (tag 1) with a name (tag 2).
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//竞技场赛程信息
public class ArenasQueueInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;
}
