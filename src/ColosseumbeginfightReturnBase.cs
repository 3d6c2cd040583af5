/*
 * Protobuf-net reply holding the status fields and a single nested ColosseumListDataBase at tag 4,
 * which is null if that field is absent.
 */
using ProtoBuf;


//ColosseumbeginfightReturnBase
[ProtoContract]
public class ColosseumbeginfightReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public ColosseumListDataBase colosseumList;
}
