/*
 * Mail record that turns its reward JSON text into item data.
 */
using SimpleJSON;
using System.Collections.Generic;
public class UserMailData : UserMailDataBase
{
    public UserMailData()
	{
	}

    public List<ItemData> CreateReward()
    {
        List<ItemData> reawardlist = new List<ItemData>();
		string reward_content = this.reward;
        // A null or empty reward gives an empty list; otherwise each array element's itemId,
        // itemType and itemNum become one ItemData.
        if (string.IsNullOrEmpty(reward_content)) return reawardlist;
        var arr = JSON.Parse(reward_content);
        for (var i = 0; i < arr.Count; i++)
        {
            ItemData id = new ItemData();
            id.itemId = arr[i]["itemId"].AsInt;
            id.itemType = arr[i]["itemType"].AsInt;
            id.itemNum = arr[i]["itemNum"].AsInt;
            reawardlist.Add(id);
        }
        return reawardlist;
    }
}
