/*
 * Protobuf-net record tying one cdkey string to a batch string, as used in CdkeyBatchDataBase, and
 * two user id strings.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//CDK相关
public class CdkeyDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string batch;

	[ProtoMember(3)]
	public string cdkey;

	[ProtoMember(4)]
	public string userId;

	[ProtoMember(5)]
	public string rUserId;
}
