/*
 * Protobuf reply to wearing a weapon: server time, ret and retmsg.
 */
using ProtoBuf;


	[ProtoContract]
	public class WeaponwearReturnBase : Data
	{
		[ProtoMember(1)]
		public int serverTime;

		[ProtoMember(2)]
		public int ret;

		[ProtoMember(3)]
		public string retmsg;
	}
