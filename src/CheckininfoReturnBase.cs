/*
 * Protobuf-net reply holding the status fields plus a nested UserCheckinDataBase at tag 4, which
 * stays null when absent.
 */
using ProtoBuf;


//CheckininfoReturnBase
[ProtoContract]
public class CheckininfoReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public UserCheckinDataBase status;
}
