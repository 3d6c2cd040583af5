/*
 * Protobuf-net row for one guide step: systemId, step, a next value, a forced integer and
 * description text.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//引导信息表
public class GuideInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int systemId;

	[ProtoMember(3)]
	public int step;

	[ProtoMember(4)]
	public int next;

	[ProtoMember(5)]
	public int forced;

	[ProtoMember(6)]
	public string desc;
}
