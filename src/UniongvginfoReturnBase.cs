using System.Collections.Generic;
using ProtoBuf;


//UniongvginfoReturnBase
[ProtoContract]
public class UniongvginfoReturnBase : Data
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
   public UnionDataBase unionInfo;
   [ProtoMember(5)]
   public UnionDataBase vsUnionInfo;
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(6)]
   public List<UnionGvgDataBase> gvgList = new List<UnionGvgDataBase>();
   [ProtoMember(7)]
   public string timeStr;
}
