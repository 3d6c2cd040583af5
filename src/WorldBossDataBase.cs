/*
 * Protobuf-net record of a boss challenge that holds initHp and hp as strings, not numbers.
 */
using ProtoBuf;

[ProtoContract]
public class WorldBossDataBase : Data
{

	/// <summary>
	/// Static, so protobuf-net never serializes it, and every instance shares the value 90.
	/// </summary>
	public static readonly int CHALLENGE_MAX_TIME = 90;
	[ProtoMember(1)]
	public int challengeId;
	[ProtoMember(2)]
	public int bossId;
	[ProtoMember(3)]
	public string initHp;
	[ProtoMember(4)]
	public string hp;
	
}
