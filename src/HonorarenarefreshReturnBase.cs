using System.Collections.Generic;
using ProtoBuf;


//HonorarenarefreshReturnBase
[ProtoContract]
public class HonorarenarefreshReturnBase : Data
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
   public int cost;
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(5)]
   public List<UserArenaDataBase> data = new List<UserArenaDataBase>();
}
