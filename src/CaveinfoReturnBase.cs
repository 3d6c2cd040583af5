using System.Collections.Generic;
using ProtoBuf;


//CaveinfoReturnBase
[ProtoContract]
public class CaveinfoReturnBase : Data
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
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(4)]
   public List<UserCaveDataBase> info = new List<UserCaveDataBase>();
   [ProtoMember(5)]
   public int open201;
   [ProtoMember(6)]
   public int close201;
   [ProtoMember(7)]
   public int open202;
   [ProtoMember(8)]
   public int close202;
}
