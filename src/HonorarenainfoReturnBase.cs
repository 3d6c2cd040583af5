using System.Collections.Generic;
using ProtoBuf;


//HonorarenainfoReturnBase
[ProtoContract]
public class HonorarenainfoReturnBase : Data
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
   public List<UserArenaDataBase> data = new List<UserArenaDataBase>();
   [ProtoMember(5)]
   public int arenaDayWins;
   [ProtoMember(6)]
   public int arenaDailyBuy;
}
