using System;

/// <summary>
/// Applies an arena fight result from the win flag that was sent, not from ret: a win takes the
/// opponent's rank, updates best rank and reward, and reloads the opponent list; every result
/// counts mission and achievement progress.
/// </summary>
public class RpcColosseumfight : RpcColosseumfightBase
{
    bool win;
    ColosseumListData info;
    public RpcColosseumfight(bool isWin, ColosseumListData p, string report)
       : base(p.uid, report, isWin ? 1 : 0)
    {
        info = p;
        win = isWin;
    }
    public override void resultHandler()
    {
		if(win)
		{
			Profile.Instance.userColosseum.rank = info.rank;
			Profile.Instance.userColosseum.wins ++;
			// Best rank is the smaller number, e.g. new rank 40 and highest 55 give 40.
			int minRank = Math.Min(Profile.Instance.userColosseum.rank,Profile.Instance.userColosseum.highest);
			if(getInfoData.highestReward != null)
			{
				Profile.Instance.userColosseum.highestReward = new System.Collections.Generic.List<ItemData>();
				Profile.Instance.userColosseum.highestReward = Data.CreateList<ItemData> (getInfoData.highestReward);
				// Uses highest before it is overwritten below: 55 - 40 gives upNum 15.
				Profile.Instance.userColosseum.upNum = Profile.Instance.userColosseum.highest - minRank;
			}
			Profile.Instance.userColosseum.highest = minRank;
		}
		if(getInfoData.vsList != null && win)
		{
			Profile.Instance.colosseumList = new System.Collections.Generic.List<ColosseumListData>();
			Profile.Instance.colosseumList = Data.CreateList<ColosseumListData> (getInfoData.vsList);
		}
		Profile.Instance.updateMissions(12,0,1);
		Profile.Instance.updateAchieveNum(17,1);
		if(win)
		{
			Profile.Instance.updateMissions(13,0,1);
		}
        base.resultHandler();
    }
}
