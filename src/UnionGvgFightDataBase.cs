/*
 * Protobuf-net contract with two nested UserInfoDataBase messages at tags 2 and 3, plus two ints
 * and a string.
 */
using ProtoBuf;

[ProtoContract]
public class UnionGvgFightDataBase : Data
{
	[ProtoMember(1)]
 	public int gvgId;
	[ProtoMember(2)]
 	public UserInfoDataBase userInfo;
	[ProtoMember(3)]
 	public UserInfoDataBase vsUserInfo;
	[ProtoMember(4)]
 	public int winUser;
	[ProtoMember(5)]
 	public string reportId;
}
