/*
 * Loads the union war state from the reply. The union record is updated through SetData, and the
 * boss record, boss, boss challenge, union equipment and equipment application lists are each
 * replaced by lists built from the reply. warRpcTime is then set to the current time, the value
 * that the failure handlers of RpcUnionbossequip and RpcUnionchallengebegin reset to 0.
 */
using System.Collections.Generic;

/// <summary>
/// 获取宗門戰信息
/// </summary>
public class RpcUnionbossinfo : RpcUnionbossinfoBase
{
    public RpcUnionbossinfo() : base()
    {

    }

    public override void resultHandler()
    {
        Profile.Instance.userUnion.unions.SetData(getInfoData.union);
        Profile.Instance.userUnion.unionBossRecord = new List<UnionBossRecordData>();
        Profile.Instance.userUnion.unionBossRecord = Data.CreateList<UnionBossRecordData>(this.getInfoData.unionBossRecord);
        Profile.Instance.userUnion.unionBoss = new List<UnionBossData>();
        Profile.Instance.userUnion.unionBoss = Data.CreateList<UnionBossData>(this.getInfoData.unionBoss);
        Profile.Instance.userUnion.unionBossChallenge = new List<UnionBossChallengeData>();
        Profile.Instance.userUnion.unionBossChallenge = Data.CreateList<UnionBossChallengeData>(this.getInfoData.unionBossChallenge);
        Profile.Instance.userUnion.unionEquip = new List<UnionEquipData>();
        Profile.Instance.userUnion.unionEquip = Data.CreateList<UnionEquipData>(this.getInfoData.unionEquip);
        Profile.Instance.userUnion.unionEquipApply = new List<UnionEquipApplyData>();
        Profile.Instance.userUnion.unionEquipApply = Data.CreateList<UnionEquipApplyData>(this.getInfoData.unionEquipApply);
        Profile.Instance.userUnion.warRpcTime = TimeUtil.GetNowInt();
        base.resultHandler();
    }
}
