/*
 * Protobuf-net contract of seven int fields under tags 1 to 7.
 */
using ProtoBuf;

[ProtoContract]
public class UnionBossDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int unionId;
	[ProtoMember(3)]
 	public int bossId;
	[ProtoMember(4)]
 	public int hp;
	[ProtoMember(5)]
 	public int challengeUser;
	[ProtoMember(6)]
 	public int challengeTime;
	[ProtoMember(7)]
 	public int createTime;
	/// <summary>
	/// CHALLENGE_MAX_TIME is static, so it is shared by every instance and is never serialized.
	/// </summary>
	public static readonly int CHALLENGE_MAX_TIME = 90;
}
