/*
 * Protobuf-net entry for one player in a list, combining type, rank, wins and uid with nested user
 * info and fight data.
 */
using ProtoBuf;
using ProtoBuf.Meta;

[ProtoContract]//竞技场列表
public class ColosseumListDataBase : Data
{
	[ProtoMember(1)]
	public int type;

	[ProtoMember(2)]
	public int rank;

	[ProtoMember(3)]
	public int wins;

	[ProtoMember(4)]
	public int uid;

	[ProtoMember(5)]
	public UserInfoDataBase userInfo;

	[ProtoMember(6)]
	public FightDataDataBase fightData;
}
