/*
 * Protobuf-net contract of two int fields, under tags 1 and 2.
 */
using ProtoBuf;

[ProtoContract]
public class SummonerSkillOpenInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int openLevel;
}
