/*
 * Protobuf reply to a weapon upgrade: server time, ret, retmsg, plus a user weapon record at tag
 * 4.
 */
using ProtoBuf;


	[ProtoContract]
	public class WeaponupgradeReturnBase : Data
	{
		[ProtoMember(1)]
		public int serverTime;

		[ProtoMember(2)]
		public int ret;

		[ProtoMember(3)]
		public string retmsg;

		[ProtoMember(4)]
		public UserWeaponDataBase userWeapon;
	}
