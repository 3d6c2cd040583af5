/*
 * Protobuf-net contract of ten fields, all ints except the strings at tags 2 and 3.
 */
using ProtoBuf;

[ProtoContract]
public class TalentInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string name;
	[ProtoMember(3)]
 	public string icon;
	[ProtoMember(4)]
 	public int type;
	[ProtoMember(5)]
 	public int highestLevel;
	[ProtoMember(6)]
 	public int preTalentId;
	[ProtoMember(7)]
 	public int preTalentPoints;
	[ProtoMember(8)]
 	public int talentPointsNeed;
	/// <summary>
	/// An int that is zero is not written, so a tag missing from the data reads back as 0.
	/// </summary>
	[ProtoMember(9)]
 	public int abscissa;
	[ProtoMember(10)]
 	public int ordinate;
}
