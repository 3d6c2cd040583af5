/*
 * Protobuf-net contract of five ints plus a nested UserInfoDataBase, which is written as an
 * embedded sub-message under tag 5.
 */
using ProtoBuf;

[ProtoContract]
public class HutActivityRankDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int aId;
	[ProtoMember(3)]
 	public int rank;
	[ProtoMember(4)]
 	public int userId;
	[ProtoMember(5)]
 	public UserInfoDataBase userInfo;
	[ProtoMember(6)]
 	public int propNum;
}
