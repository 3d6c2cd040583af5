/*
 * Protobuf-net record mixing int, float and string fields under tags 1 to 20, with no PRIMARY_KEY
 * declared.
 */
using ProtoBuf;

[ProtoContract]
public class VipInfoDataBase : Data
{

	[ProtoMember(1)]
	public int id;
	[ProtoMember(2)]
	public int vipLv;
	/// <summary>
	/// A float rather than an int, so it can hold fractional amounts; huarongGain at tag 17 is the
	/// other float.
	/// </summary>
	[ProtoMember(3)]
	public float recharge;
	[ProtoMember(4)]
	public int freeMopup;
	[ProtoMember(5)]
	public int strengthBuy;
	[ProtoMember(6)]
	public int midas;
	[ProtoMember(7)]
	public int elite;
	[ProtoMember(8)]
	public int circus;
	[ProtoMember(9)]
	public int pointBuy;
	[ProtoMember(10)]
	public int circusCd;
	[ProtoMember(11)]
	public int tenMopup;
	[ProtoMember(12)]
	public int quickEnchant;
	[ProtoMember(13)]
	public int huarong;
	[ProtoMember(14)]
	public int mysteriou;
	[ProtoMember(15)]
	public int shop2;
	[ProtoMember(16)]
	public int shop3;
	[ProtoMember(17)]
	public float huarongGain;
	/// <summary>
	/// Tags 18 to 20 are strings, which protobuf writes as length-prefixed UTF-8.
	/// </summary>
	[ProtoMember(18)]
	public string desc;
	[ProtoMember(19)]
	public string JapanVipLv;
	[ProtoMember(20)]
	public string JapanIcon;
	
}
