/*
 * Protobuf-net contract with an int under tag 1 and three string fields under tags 2 to 4.
 */
using ProtoBuf;

[ProtoContract]
public class PostInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public string title;
	[ProtoMember(3)]
 	public string addresser;
	[ProtoMember(4)]
 	public string content;
}
