/*
 * Protobuf-net row mapping an id to a json string.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//特效信息表
public class EffectsInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string json;
}
