/*
 * Protobuf-net reply holding the status fields and a vsList that starts empty, so an absent tag 4
 * yields an empty list, not null.
 */
using System.Collections.Generic;
using ProtoBuf;


//ColosseumgettopReturnBase
[ProtoContract]
public class ColosseumgettopReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public List<ColosseumListDataBase> vsList = new List<ColosseumListDataBase>();
}
