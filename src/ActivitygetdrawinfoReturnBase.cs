using System.Collections.Generic;
using ProtoBuf;


//ActivitygetdrawinfoReturnBase
[ProtoContract]
public class ActivitygetdrawinfoReturnBase : Data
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
   /// Payload tags are fixed by the server and cannot be read from the client. The reply
   /// classes added with this one all number the payload from tag 4 in the order the
   /// client first reads the fields: the Rpc class's resultHandler top to bottom, then
   /// the other files that read the reply.
   /// </summary>
   [ProtoMember(4)]
   public DrawActivityDataBase drawActivity;
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(5)]
   public List<DrawActivityAwardDataBase> drawActivityAward = new List<DrawActivityAwardDataBase>();
}
