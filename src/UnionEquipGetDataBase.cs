/*
 * Protobuf-net contract of five ints and a nested UserInfoDataBase sub-message at tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UnionEquipGetDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int unionId;
	[ProtoMember(3)]
 	public int userId;
	[ProtoMember(4)]
 	public UserInfoDataBase userInfo;
	[ProtoMember(5)]
 	public int itemId;
	[ProtoMember(6)]
 	public int ct;
}
