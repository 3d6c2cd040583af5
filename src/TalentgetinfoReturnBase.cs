using System.Collections.Generic;
using ProtoBuf;


//TalentgetinfoReturnBase
[ProtoContract]
public class TalentgetinfoReturnBase : Data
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
   public List<UserTalentDataBase> userTalent = new List<UserTalentDataBase>();
   [ProtoMember(5)]
   public List<UserTalentPageDataBase> userTalentPage = new List<UserTalentPageDataBase>();
}
