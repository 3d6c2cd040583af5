/*
 * Protobuf reply to setting the name: server time, ret and retmsg.
 */
using ProtoBuf;


	[ProtoContract]
	public class UsersetnameReturnBase : Data
	{
		[ProtoMember(1)]
		public int serverTime;

		[ProtoMember(2)]
		public int ret;

		[ProtoMember(3)]
		public string retmsg;
	}
