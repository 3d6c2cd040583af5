/*
 * Protobuf-net reply made up only of serverTime, ret and retmsg at tags 1 to 3.
 */
using ProtoBuf;


//ColosseumclearcdReturnBase
[ProtoContract]
public class ColosseumclearcdReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
}
