/*
 * Protobuf-net contract of five ints; PRIMARY_KEY is static, is not serialized, and matches the
 * name of the id field exactly.
 */
using ProtoBuf;

[ProtoContract]
public class UserAchievementDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int num;
	[ProtoMember(3)]
 	public int isFinish;
	[ProtoMember(4)]
 	public int finishTime;
	[ProtoMember(5)]
 	public int isRead;
	public static readonly string PRIMARY_KEY = "id";
}
