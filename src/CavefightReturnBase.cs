using System.Collections.Generic;
using ProtoBuf;


//CavefightReturnBase
[ProtoContract]
public class CavefightReturnBase : Data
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
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(5)]
   public List<CampaignItemDataBase> reward = new List<CampaignItemDataBase>();
}
