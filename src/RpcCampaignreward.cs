using System;
using System.Collections.Generic;

/// <summary>
/// Applies the result of a finished campaign fight. On ret 0 and a win (winflag 1) it spends the
/// energy, records the stage as cleared or updates its clear count and best score, then updates
/// missions, shop unlocks and achievements. The guide check runs on any ret 0 reply.
/// </summary>
public class RpcCampaignreward : RpcCampaignrewardBase
{
	public List<ItemData> rewards;
	ChallengeInfoData item;
	int winflag;
	int score;
	int fivekillnum;
	public RpcCampaignreward(ChallengeInfoData itemt,int win,int score,int wkill=0) 
        : base(itemt.id, win, score, wkill)
    {	
		fivekillnum = wkill;
		item = itemt;
		winflag = win;
		this.score = score;
	}
	public override void resultHandler()
	{
		base.resultHandler();
		// Reset before ret is checked, so it happens even on a failed reply.
		Profile.newHandStep = 0;
		if(getInfoData.ret == 0)
		{
			if(winflag == 1)
			{
				Profile.Instance.user.AddEnergy(-getInfoData.energy);
				UserTollgateData tollgateData = item.getInfo();
				// No stored record means a first clear: the new record starts at one clear with
				// this score.
				if(tollgateData == null)
				{
					tollgateData = new UserTollgateData();
					tollgateData.id = item.id;
					tollgateData.chapterId = item.chapterId;
					tollgateData.fcount = 1;
					tollgateData.score = score;
					Profile.Instance.userCampaign.campaign.Add(tollgateData);
					if(tollgateData.id == 1103)
					{
						SDK.TryPartyTrack(2);
					}
					if(tollgateData.id == 1106)
					{
						SDK.TryPartyTrack(3);
					}
					if(tollgateData.id == 1115)
					{
						SDK.TryPartyTrack(4);
					}
					if(tollgateData.id == 1121)
					{
						SDK.TryPartyTrack(5);
					}
				}
				else
				{
					tollgateData.fcount ++;
					// Keeps the best score: a stored 3 and a new 2 stay 3.
					tollgateData.score = Math.Max(score,tollgateData.score);
				}
				Profile.Instance.userCampaign.setRecortId(item);
				// Counts one clear through the sweep class's shared helper.
				RpcCampaignsweep.challengeTaskHandler(item,1);
				RpcCampaignsweep.shopTypeHandler(getInfoData.shop);
				if(fivekillnum > 0)
				{
					Profile.Instance.updateAchieveNum(14,fivekillnum);
				}
				if(getInfoData.allstar == 1)
				{
					Profile.Instance.updateAchieveNum(10,item.chapterId);
				}
			}
			if(Profile.Instance.userExtend.newstep == 1213)
			{
				GuideManager.StartGuide(1216);
			}
		}
	}
}
