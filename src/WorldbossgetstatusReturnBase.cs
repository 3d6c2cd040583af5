/*
 * Protobuf reply with world boss status: the common server fields, plus start time, end time and
 * an open flag at tags 4 to 6.
 */
using ProtoBuf;


	[ProtoContract]
	public class WorldbossgetstatusReturnBase : Data
	{
		[ProtoMember(1)]
		public int serverTime;

		[ProtoMember(2)]
		public int ret;

		[ProtoMember(3)]
		public string retmsg;

		[ProtoMember(4)]
		public int startTime;

		[ProtoMember(5)]
		public int endTime;

		[ProtoMember(6)]
		public int openFlag;
	}
