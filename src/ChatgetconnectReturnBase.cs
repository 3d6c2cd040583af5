/*
 * Protobuf-net reply holding the common serverTime, ret and retmsg fields at tags 1 to 3, then
 * host and port at tags 4 and 5, both strings.
 */
using ProtoBuf;


//ChatgetconnectReturnBase
[ProtoContract]
public class ChatgetconnectReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public string host;
   [ProtoMember(5)]
   public string port;
}
