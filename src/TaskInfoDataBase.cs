/*
 * Protobuf-net contract of eleven fields: three strings at tags 2 to 4 and ints for the rest.
 */
using ProtoBuf;

[ProtoContract]
public class TaskInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string name;
	[ProtoMember(3)]
 	public string desc;
	[ProtoMember(4)]
 	public string icon;
	[ProtoMember(5)]
 	public int taskType;
	[ProtoMember(6)]
 	public int preTask;
	[ProtoMember(7)]
 	public int level;
	[ProtoMember(8)]
 	public int completeType;
	/// <summary>
	/// Renumbering these tags would break data already serialized with them.
	/// </summary>
	[ProtoMember(9)]
 	public int var1;
	[ProtoMember(10)]
 	public int var2;
	[ProtoMember(11)]
 	public int rewardId;
}
