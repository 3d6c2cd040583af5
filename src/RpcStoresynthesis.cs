/*
 * Applies an equipment synthesis locally: one eId item is added, each material in the formula list
 * is removed by its required count, and the equipment's compose price is deducted as gold. A tip
 * is shown and HeroInfoDescPopup is refreshed. UIManager.Unlock is called before the base handler.
 */
using System.Collections.Generic;
/// <summary>
/// 裝備合成協議
/// </summary>
public class RpcStoresynthesis : RpcStoresynthesisBase
{
    int eId;
    List<EquipFormationInfoData> synlist;
    public RpcStoresynthesis(List<EquipFormationInfoData> list, int equipId) : base(equipId)
    {
        this.synlist = list;
        this.eId = equipId;
    }

    public override void resultHandler()
    {
        Profile.Instance.addStoreItem(eId, 1);
        foreach (EquipFormationInfoData info in synlist)
        {
            Profile.Instance.addStoreItem(info.materialId, -info.materialNum);
        }
        Profile.Instance.user.AddGold(-StaticData.Instance.equipDictionary[eId].composePrice);
        UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("equipsyncon"));
        if (HeroInfoDescPopup.instance)
        {
            HeroInfoDescPopup.instance.refresh();
        }
        UIManager.Unlock();
        base.resultHandler();
    }
}
