/*
 * Protobuf request for a weapon upgrade: tags 1 to 8 hold the shared client fields, and tag 9
 * holds the weapon id.
 */
using ProtoBuf;


	[ProtoContract]
	public class WeaponupgradeSendBase : Data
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
		public int weaponId;
	}
