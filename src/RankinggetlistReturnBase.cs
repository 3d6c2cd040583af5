using System.Collections.Generic;
using ProtoBuf;


//RankinggetlistReturnBase
[ProtoContract]
public class RankinggetlistReturnBase : Data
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
   public List<RanksDataBase> myrank = new List<RanksDataBase>();
   [ProtoMember(5)]
   public List<RanksDataBase> ranks = new List<RanksDataBase>();
}
