using System.Collections.Generic;
using ProtoBuf;


//UniongetinfoReturnBase
[ProtoContract]
public class UniongetinfoReturnBase : Data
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
   public UnionDataBase union;
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(5)]
   public List<UnionMemberDataBase> unionMember = new List<UnionMemberDataBase>();
}
