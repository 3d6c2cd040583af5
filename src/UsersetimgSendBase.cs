/*
 * Protobuf request for setting the user image: tags 1 to 8 hold the same client fields as the
 * other send payloads, and tag 9 holds the image.
 */
using ProtoBuf;


	[ProtoContract]
	public class UsersetimgSendBase : Data
	{
		[ProtoMember(1)]
		public string version;

		[ProtoMember(2)]
		public string single;

		[ProtoMember(3)]
		public int reconnect;

		[ProtoMember(4)]
		public string deviceId;

		[ProtoMember(5)]
		public string opc;

		[ProtoMember(6)]
		public string package;

		[ProtoMember(7)]
		public string device_id;

		[ProtoMember(8)]
		public int newHandStep;

		[ProtoMember(9)]
		public string img;
	}
