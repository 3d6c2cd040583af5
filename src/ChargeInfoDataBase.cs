/*
 * Protobuf-net record of one charge entry with display text, a float price, a count, first-time
 * text and count, a tag type, an icon and a goodsId string.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//充值信息表;
public class ChargeInfoDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public int type;

	[ProtoMember(3)]
	public string name;

	[ProtoMember(4)]
	public string desc;

	[ProtoMember(5)]
	public float price;

	[ProtoMember(6)]
	public int num;

	[ProtoMember(7)]
	public string firstDesc;

	[ProtoMember(8)]
	public int firstNum;

	[ProtoMember(9)]
	public int tagType;

	[ProtoMember(10)]
	public string icon;

	[ProtoMember(11)]
	public string goodsId;
}
