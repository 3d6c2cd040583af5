/*
 * Protobuf-net contract of eighteen fields: ten ints, five strings and three floats at tags 8 to
 * 10.
 */
using ProtoBuf;

[ProtoContract]
public class SkillInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string name;
	[ProtoMember(3)]
 	public string icon;
	[ProtoMember(4)]
 	public string desc;
	[ProtoMember(5)]
 	public int rangeType;
	[ProtoMember(6)]
 	public int levelCompensation;
	[ProtoMember(7)]
 	public int range;
	/// <summary>
	/// These three values are single-precision floats, so a value such as 0.1 is stored
	/// approximately.
	/// </summary>
	[ProtoMember(8)]
 	public float iniCd;
	[ProtoMember(9)]
 	public float period;
	[ProtoMember(10)]
 	public float cooldown;
	[ProtoMember(11)]
 	public int initialActionId;
	[ProtoMember(12)]
 	public int priceType;
	[ProtoMember(13)]
 	public int position;
	[ProtoMember(14)]
 	public int activeMp;
	[ProtoMember(15)]
 	public int passiveMp;
	[ProtoMember(16)]
 	public int jsonId;
	/// <summary>
	/// Both trailing strings are omitted from the output when null and read back as null.
	/// </summary>
	[ProtoMember(17)]
 	public string damageDesc;
	[ProtoMember(18)]
 	public string waveWord;
}
