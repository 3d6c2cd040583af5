/*
 * Protobuf-net record of one equipment definition: display strings, type, quality, level, prices,
 * enchantValue and ability.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//装备信息
public class EquipInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string name;

	[ProtoMember(3)]
	public int type;

	[ProtoMember(4)]
	public string icon;

	[ProtoMember(5)]
	public string desc;

	[ProtoMember(6)]
	public string source;

	[ProtoMember(7)]
	public int quality;

	[ProtoMember(8)]
	public int level;

	/// <summary>
	/// price and composePrice are separate integers, and neither is derived from the other here.
	/// </summary>
	[ProtoMember(9)]
	public int price;

	[ProtoMember(10)]
	public int composePrice;

	[ProtoMember(11)]
	public int enchantValue;

	[ProtoMember(12)]
	public int ability;
}
