/*
 * Activity config that parses its totalAward string, a comma list of entries shaped a_b_c|n.
 * CreateAwardItems turns each entry into an item and places it by n. GetTotalDrawCount lazily
 * caches every n in list order.
 */
using System;
using System.Collections.Generic;

public class ActivityCfgData : ActivityCfgDataBase
{
    private List<int> totalDrawCountList = null;
    public List<ItemData> totalAwardItems;

    public ActivityCfgData() : base()
    {
    }


    public void CreateAwardItems()
    {
        // Slots are fixed for n of 10, 30 and 100. A missing n leaves its slot null, and any other
        // n is dropped. Example: "1_5_2|30" fills only slot 1.
        totalAwardItems = new List<ItemData>() { null, null, null };
        string[] itemStrArr = totalAward.Split(',');
        for (int i = 0; i < itemStrArr.Length; i++)
        {
            string[] awardArr = itemStrArr[i].Split('|')[0].Split('_');
            var newItem = ItemData.CreateFrom(int.Parse(awardArr[0]), int.Parse(awardArr[1]), int.Parse(awardArr[2]));
            if (itemStrArr[i].Split('|')[1] == "10")
            {
                totalAwardItems[0] = newItem;
            }
            else if (itemStrArr[i].Split('|')[1] == "30")
            {
                totalAwardItems[1] = newItem;
            }
            else if (itemStrArr[i].Split('|')[1] == "100")
            {
                totalAwardItems[2] = newItem;
            }
        }
    }

    /// <summary>
    /// The list is cached on the first call, so later edits to totalAward are not seen. An index
    /// past the entry count throws.
    /// </summary>
    public int GetTotalDrawCount(int index)
    {
        if (totalDrawCountList == null)
        {
            totalDrawCountList = new List<int>();
            foreach (string itemStr in totalAward.Split(','))
            {
                int tmpCount = int.Parse(itemStr.Split('|')[1]);
                totalDrawCountList.Add(tmpCount);
            }
        }

        return totalDrawCountList[index];
    }
}
