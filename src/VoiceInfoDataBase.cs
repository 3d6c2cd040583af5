/*
 * Protobuf-net record mapping an int id to a voice string.
 */
using ProtoBuf;

[ProtoContract]
public class VoiceInfoDataBase : Data
{

	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public string voice;
	
}
