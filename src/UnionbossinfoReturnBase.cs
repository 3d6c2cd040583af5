using System.Collections.Generic;
using ProtoBuf;


//UnionbossinfoReturnBase
[ProtoContract]
public class UnionbossinfoReturnBase : Data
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
   public List<UnionBossRecordDataBase> unionBossRecord = new List<UnionBossRecordDataBase>();
   [ProtoMember(6)]
   public List<UnionBossDataBase> unionBoss = new List<UnionBossDataBase>();
   [ProtoMember(7)]
   public List<UnionBossChallengeDataBase> unionBossChallenge = new List<UnionBossChallengeDataBase>();
   [ProtoMember(8)]
   public List<UnionEquipDataBase> unionEquip = new List<UnionEquipDataBase>();
   [ProtoMember(9)]
   public List<UnionEquipApplyDataBase> unionEquipApply = new List<UnionEquipApplyDataBase>();
}
