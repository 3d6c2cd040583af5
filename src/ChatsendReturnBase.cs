/*
 * Protobuf-net reply with only the shared serverTime, ret and retmsg fields.
 */
using ProtoBuf;


//ChatsendReturnBase
[ProtoContract]
public class ChatsendReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
}
