using System.Collections.Generic;
using ProtoBuf;


//TraininginfoReturnBase
[ProtoContract]
public class TraininginfoReturnBase : Data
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
   public List<UserTrainingDataBase> info = new List<UserTrainingDataBase>();
   [ProtoMember(5)]
   public int open101;
   [ProtoMember(6)]
   public int close101;
   [ProtoMember(7)]
   public int open102;
   [ProtoMember(8)]
   public int close102;
   [ProtoMember(9)]
   public int open103;
   [ProtoMember(10)]
   public int close103;
}
