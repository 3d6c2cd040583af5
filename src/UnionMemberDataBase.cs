/*
 * Protobuf-net contract of five ints and a nested UserInfoDataBase at tag 3.
 */
using ProtoBuf;

[ProtoContract]
public class UnionMemberDataBase : Data
{
	[ProtoMember(1)]
 	public int unionId;
	[ProtoMember(2)]
 	public int userId;
	[ProtoMember(3)]
 	public UserInfoDataBase userInfo;
	[ProtoMember(4)]
 	public int stats;
	[ProtoMember(5)]
 	public int title;
	[ProtoMember(6)]
 	public int createTime;
	/// <summary>
	/// CHALLENGE_LIMIT is static and is not serialized.
	/// </summary>
	public static readonly int CHALLENGE_LIMIT = 2;
}
