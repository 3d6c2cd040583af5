using System.Collections.Generic;
using ProtoBuf;


//TrainingrewardReturnBase
[ProtoContract]
public class TrainingrewardReturnBase : Data
{
   /// <summary>
   /// Tags 1 to 3: the common reply status.
   /// </summary>
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public int energy;
   [ProtoMember(5)]
   public int type;
   [ProtoMember(6)]
   public int expt;
   [ProtoMember(7)]
   public int exph;
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(8)]
   public List<ItemDataBase> reward = new List<ItemDataBase>();
}
