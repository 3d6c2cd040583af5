/*
 * Protobuf-net reply holding the status fields, then two repeated fields, vsList and
 * highestReward.
 */
using System.Collections.Generic;
using ProtoBuf;


//ColosseumfightReturnBase
[ProtoContract]
public class ColosseumfightReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   /// <summary>
   /// Both lists start empty, so a reply without these tags decodes to empty lists rather than
   /// null, and protobuf-net appends decoded items to them.
   /// </summary>
   [ProtoMember(4)]
   public List<ColosseumListDataBase> vsList = new List<ColosseumListDataBase>();
   [ProtoMember(5)]
   public List<ItemDataBase> highestReward = new List<ItemDataBase>();
}
