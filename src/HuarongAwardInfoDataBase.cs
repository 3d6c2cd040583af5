/*
 * Protobuf-net contract with four int fields and two string fields, each serialized under its
 * ProtoMember tag number.
 */
using ProtoBuf;

[ProtoContract]
public class HuarongAwardInfoDataBase : Data
{
	[ProtoMember(1)]
 	public int id;
	[ProtoMember(2)]
 	public int leastGold;
	[ProtoMember(3)]
 	public int mostGold;
	[ProtoMember(4)]
 	public int coin;
	[ProtoMember(5)]
 	public string icon;
	[ProtoMember(6)]
 	public string background;
}
