/*
 * Turns a sweep result into reward rows for each run and one flat award list. The constructor
 * copies the base fields, then adds total experience and gold to addawards. For each of the first
 * num runs, it merges duplicate item entries, appends them to addawards and records a
 * CampaignRewardItem. Total experience and gold are split evenly across those rows.
 */
using System.Collections.Generic;

public class CampaignsweepReturn : CampaignsweepReturnBase {
    public List<CampaignRewardItem> items;
    public int num;
    public List<ItemData> addawards;
    public CampaignsweepReturn(CampaignsweepReturnBase data, int num) {
        SetData(data);
        addawards = new List<ItemData>();
        this.num = num;
        // The loop below reads entries 0 through num - 1 of these ten lists, in order.
        var rewards = new List<List<ItemDataBase>>() { reward1, reward2, reward3, reward4, reward5, reward6, reward7, reward8, reward9, reward10 };
        items = new List<CampaignRewardItem>();
        // Experience and gold enter the flat list once, as totals, before any items.
        addawards.Add(ItemData.CreateFrom(EItemType.PlayerExp, 0, expt));
        addawards.Add(ItemData.CreateFrom(EItemType.Gold, 0, gold));
        ItemData newiteminfo = null;
        for (int i = 0; i < num; i++) {
            var iteminfos = Data.CreateList<ItemData>(rewards[i]);
            var mergeiteminfos = new List<ItemData>();
            foreach (ItemData iteminfo in iteminfos) {
                bool alreadyexists = false;
                foreach (ItemData miteminfo in mergeiteminfos) {
                    // Items match on type and id, and a match adds to the count. For example, two
                    // entries of type 3, id 7 with counts 2 and 5 become one entry with count 7.
                    if (miteminfo.itemType == iteminfo.itemType && miteminfo.itemId == iteminfo.itemId) {
                        miteminfo.itemNum += iteminfo.itemNum;
                        alreadyexists = true;
                        break;
                    }
                }
                if (!alreadyexists) {
                    // The first occurrence is copied into a new ItemData, and later duplicates add
                    // their counts into that copy.
                    newiteminfo = new ItemData();
                    newiteminfo.itemId = iteminfo.itemId;
                    newiteminfo.itemNum = iteminfo.itemNum;
                    newiteminfo.itemType = iteminfo.itemType;
                    mergeiteminfos.Add(newiteminfo);
                }
            }
            addawards.AddRange(mergeiteminfos);
            // Integer division splits the totals for each row. For example, expt 100 over num 3
            // gives 33 per row, and the remainder is dropped.
            items.Add(new CampaignRewardItem(i, mergeiteminfos, expt / num, gold / num));
        }
        // A row with index 11, no items and zero experience and gold is appended after the run
        // rows whatever num is.
        items.Add(new CampaignRewardItem(11, null, 0, 0));
        // Extra rewards, if any, form a row with index 12 and are also added to the flat award
        // list.
        if (extra.Count > 0) {
            var list = Data.CreateList<ItemData>(extra);
            addawards.AddRange(list);
            items.Add(new CampaignRewardItem(12, list, 0, 0));
        }
    }
}

/// <summary>
/// One row of a sweep result: its index, its items, and the experience and gold shown for it.
/// </summary>
public class CampaignRewardItem : Data {
    public int index;
    public List<ItemData> items;
    public int teamexp;
    public int goldnum;
    public CampaignRewardItem(int i, List<ItemData> items,int t,int h) {
        index = i;
        this.items = items;
        teamexp = t;
        goldnum = h;
    }
}
