using System.Collections.Generic;
using ProtoBuf;


//CdkeyexchangecdkeyReturnBase
[ProtoContract]
public class CdkeyexchangecdkeyReturnBase : Data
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
   /// The accepted code's items; lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(4)]
   public List<ItemDataBase> item = new List<ItemDataBase>();
}
