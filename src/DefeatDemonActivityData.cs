using UnityEngine;

public class DefeatDemonActivityData : DefeatDemonActivityDataBase
{
	///战神的祝福（不限额）：
	//MAGICFIND_OPEN：magicfind = 1
	///战无不胜（不限额）：
	//WATER_OPEN：findType = 1
	///伯乐相马（限额×1）：
	//TOP1_OPEN：findType = 2
	///天涯海角（限额×2）：
	//TOP2_OPEN：findType = 3
	///月满西楼（限额）×5）：
	//TOP3_OPEN：findType = 4
	public int findType; // 充能： 1-战无不胜，2-伯乐相马，3-天涯海角，4-月满西楼，5-战神祝福

	public DefeatDemonActivityData()
    {
	}

    /// <summary>
    /// With the default num of 0, propNum does not change.
    /// </summary>
    public void AddMagicFindProp(int num = 0)
    {
        propNum += num;
    }

    //只返回当前的用户使用的卡牌数量
    public int getTotalNumber()
    {
        // Wraps only above 200: 250 gives 50, but exactly 200 stays 200, and 400 gives 0.
        return totalNum > 200 ? totalNum % 200 : totalNum;
    }
}
