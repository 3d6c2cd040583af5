/*
 * Turns a shown drop entry into an ItemData of its type and id with a count of 1.
 */
using UnityEngine;
public class ChallengeDropInfoData : ChallengeDropInfoDataBase {
    public ItemData GetItemData() {
        return ItemData.CreateFrom(this.itemType, this.itemId, 1);
    }
}
