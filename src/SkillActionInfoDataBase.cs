/*
 * Protobuf-net contract of thirteen fields: twelve ints followed by a string at tag 13.
 */
using ProtoBuf;

[ProtoContract]
public class SkillActionInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int trigger;
	[ProtoMember(3)]
 	public int triggerVar;
	[ProtoMember(4)]
 	public int origin;
	[ProtoMember(5)]
 	public int offset;
	[ProtoMember(6)]
 	public int isThrough;
	[ProtoMember(7)]
 	public int begin;
	[ProtoMember(8)]
 	public int end;
	[ProtoMember(9)]
 	public int camp;
	[ProtoMember(10)]
 	public int damageId;
	[ProtoMember(11)]
 	public int buffId;
	[ProtoMember(12)]
 	public int later;
	/// <summary>
	/// This is the only reference-type field; when null it is omitted on write and stays null after
	/// reading.
	/// </summary>
	[ProtoMember(13)]
 	public string anime;
}
