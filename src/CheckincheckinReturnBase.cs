/*
 * Protobuf-net reply holding the status fields at tags 1 to 3, a nested ItemDataBase reward at tag
 * 4 and an int multiple at tag 5.
 */
using ProtoBuf;


//CheckincheckinReturnBase
[ProtoContract]
public class CheckincheckinReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public ItemDataBase reward;
   [ProtoMember(5)]
   public int multiple;
}
