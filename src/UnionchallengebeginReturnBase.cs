using ProtoBuf;


//UnionchallengebeginReturnBase
[ProtoContract]
public class UnionchallengebeginReturnBase : Data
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
}
