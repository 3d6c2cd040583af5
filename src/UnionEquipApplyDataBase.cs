/*
 * Protobuf-net contract of four ints and a nested UserInfoDataBase sub-message at tag 4.
 */
using ProtoBuf;

[ProtoContract]
public class UnionEquipApplyDataBase : Data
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
}
