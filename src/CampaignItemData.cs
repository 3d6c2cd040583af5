/*
 * Holds an item type, id and count for a campaign, and converts them into an ItemData through
 * ItemData.CreateFrom.
 */
using UnityEngine;

public class CampaignItemData : CampaignItemDataBase {
    public ItemData awardItem() {
        return ItemData.CreateFrom(itemType, itemId, itemNum);
    }
    public static CampaignItemData CreateFrom(int itemType, int itemId, int itemNum) {
        CampaignItemData data = new CampaignItemData();
        data.itemType = itemType;
        data.itemId = itemId;
        data.itemNum = itemNum;
        return data;
    }
}
