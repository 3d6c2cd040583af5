/*
 * Protobuf-net reply holding the status fields plus a nested UserHeroDataBase at tag 4, which is
 * null when absent.
 */
using ProtoBuf;


//HeroexchangeReturnBase
[ProtoContract]
public class HeroexchangeReturnBase : Data
{
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   [ProtoMember(4)]
   public UserHeroDataBase userHero;
}
