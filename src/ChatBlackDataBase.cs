/*
 * Protobuf-net record pairing a user id with an integer blackTime value.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//聊天黑名单
public class ChatBlackDataBase : Data
{
	[ProtoMember(1)]
	public int uid;

	[ProtoMember(2)]
	public int blackTime;
}
