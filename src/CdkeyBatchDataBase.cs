/*
 * Protobuf-net record describing a batch, with an id, a batch string, limit fields, and five
 * numbered groups of cate, type and number fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//CDK相关批次
public class CdkeyBatchDataBase : Data
{
	[ProtoMember(1)]
	public int id;

	[ProtoMember(2)]
	public string batch;

	[ProtoMember(3)]
	public int endTime;

	[ProtoMember(4)]
	public int limitNum;

	[ProtoMember(5)]
	public int rcheck;

	/// <summary>
	/// Groups 1 to 5 take consecutive tags 6 to 20, three per group, so any further member has to
	/// start at tag 21.
	/// </summary>
	[ProtoMember(6)]
	public int cate1;

	[ProtoMember(7)]
	public int type1;

	[ProtoMember(8)]
	public int number1;

	[ProtoMember(9)]
	public int cate2;

	[ProtoMember(10)]
	public int type2;

	[ProtoMember(11)]
	public int number2;

	[ProtoMember(12)]
	public int cate3;

	[ProtoMember(13)]
	public int type3;

	[ProtoMember(14)]
	public int number3;

	[ProtoMember(15)]
	public int cate4;

	[ProtoMember(16)]
	public int type4;

	[ProtoMember(17)]
	public int number4;

	[ProtoMember(18)]
	public int cate5;

	[ProtoMember(19)]
	public int type5;

	[ProtoMember(20)]
	public int number5;
}
