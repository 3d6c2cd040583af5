/*
 * Protobuf-net reply contract for Usersetimg, carrying serverTime, ret and retmsg under wire tags
 * 1 to 3.
 */
using ProtoBuf;

[ProtoContract]
public class UsersetimgReturnBase : Data
{
	[ProtoMember(1)]
	public int serverTime;

	[ProtoMember(2)]
	public int ret;

	[ProtoMember(3)]
	public string retmsg;
}
