/*
 * Protobuf-net contract of three ints followed by two strings at tags 4 and 5.
 */
using ProtoBuf;

[ProtoContract]
public class ScheduleInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int type;
	[ProtoMember(3)]
 	public int var1;
	[ProtoMember(4)]
 	public string time1;
	[ProtoMember(5)]
 	public string time2;
}
