/*
 * Protobuf-net row mapping a func and errorcode string pair to a description.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//服务器错误信息
public class ErrorMessagesInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string func;

	[ProtoMember(3)]
	public string errorcode;

	[ProtoMember(4)]
	public string desc;
}
