/*
 * Tracks the player's campaign stage progress. campaign holds the per-stage records fetched by
 * RpcCampaigninfo, while Profile.Instance.userExtend.campaign1 and campaign2 hold the highest
 * reached normal and elite stage ids. getShowId turns those ids into the next stage to show, and
 * canOpenCampaign compares a requested stage against it. checkGotoCampaign opens the panel
 * directly, or first fetches the data in a coroutine while campaign is still null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class UserCampaignData : Data
{
	public List<UserTollgateData> campaign;
	/// <summary>
	/// 精英副本最大N星次数
	/// </summary>
	public const int ELITE_MAX_TIME = 3;
	/// <summary>
	/// 战役类型  1普通  2困难  3精英
	/// </summary>
	public const int CAMPAIGN_NORMAL = 1;
	public const int CAMPAIGN_BOSS = 2;
	public const int CAMPAIGN_ELITE = 3;
	public const int CAMPAIGN_CHAPTERMAX = 100;

	public UserCampaignData() { }

	public int getShowId(int type)
	{
		// Starts at the track's first stage (1101 for type 0, 1201 otherwise) and moves on only
		// when the recorded stage exists with a positive score; a recorded stage with score 0
		// still shows the initial id.
		int id = InitId(type);
		UserTollgateData userTollgate = GetUserTollgate(type == 0 ? Profile.Instance.userExtend.campaign1 : Profile.Instance.userExtend.campaign2);
		if (userTollgate != null && userTollgate.score > 0)
		{
			id = userTollgate.getNextId();
		}
		return id;
	}

	/// <summary>
	/// 精英副本初始化显示更新
	/// </summary>
	/// <param name="sid">完成普通副本sid</param>
	/// <returns></returns>
	public bool EliteOpen(int sid = 1)
	{
		return finishChapterAll(sid, 0);
	}

	/// <summary>
	/// Returns true only when every stage of the given type in the chapter has a record with a
	/// score above zero and an id no higher than that track's recorded stage; an empty stage list
	/// yields true.
	/// </summary>
	public bool finishChapterAll(int Chapterid, int type)
	{
		ChallengeChapterInfoData chapterInfo = StaticData.Instance.challengeChapterDictionary[Chapterid];
		List<ChallengeInfoData> infoList = chapterInfo.getChallengeInfoByType(type);
		foreach (ChallengeInfoData item in infoList)
		{
			if (item.getInfo() == null)
			{
				return false;
			}
			if (item.getInfo().score <= 0)
			{
				return false;
			}
			if (type == 0 && item.id > Profile.Instance.userExtend.campaign1)
			{
				return false;
			}
			if (type != 0 && item.id > Profile.Instance.userExtend.campaign2)
			{
				return false;
			}
		}
		return true;
	}

	public int InitId(int type)
	{
		return type == 0 ? 1101 : 1201;
	}

	public UserTollgateData GetUserTollgate(int id)
	{
		// Yields null when no record matches; campaign must already be loaded.
		return campaign.Find(c => { return c.id == id; });
	}

	public void getRpcInitData(bool showWait = true)
	{
		// Requests only when nothing is loaded yet, so repeated calls do not fetch again.
		if (campaign == null)
		{
			RpcBase rpc = new RpcCampaigninfo();
			rpc.lockScreen = showWait;
			rpc.GetRequest();
		}
	}

	/// <summary>
	/// 主界面检查跳转
	/// </summary>
	/// <param name="preid"></param>
	public void checkGotoCampaign(int preid)
	{
		if (campaign == null)
		{
			CoroutineUtil.Instance.StartCoroutine(getInfo(preid));
		}
		else
		{
			showUI(preid);
		}
	}

	/// <summary>
	/// Only ever raises the recorded id and then points CampaignPanel.showId at the following stage
	/// of the same track.
	/// </summary>
	public void setRecortId(ChallengeInfoData item)
	{
		if (item.type == CAMPAIGN_ELITE)
		{
			if (item.id > Profile.Instance.userExtend.campaign2)
			{
				Profile.Instance.userExtend.campaign2 = item.id;
				CampaignPanel.showId = getShowId(1);
			}
		}
		else
		{
			if (item.id > Profile.Instance.userExtend.campaign1)
			{
				Profile.Instance.userExtend.campaign1 = item.id;
				CampaignPanel.showId = getShowId(0);
			}
		}
	}

	/// <summary>
	/// 配置战斗评分1~3
	/// </summary>
	/// <param name="AtackList"></param>
	/// <returns></returns>
	public int generFightScore(ArrayList AtackList)
	{
		// Starts at 3 and drops by one for each attacker whose life is at or below zero, stopping
		// at 1; for example, two dead attackers give 1, and so do three.
		int result = 3;
		foreach (GameObject item in AtackList)
		{
			if (result == 0)
			{
				break;
			}
			player Nmonster = item.GetComponent<player>();
			if (Nmonster.life <= 0 && result > 1)
			{
				result--;
			}
		}
		return result;
	}

	public bool canOpenCampaign(int preid)
	{
		ChallengeInfoData challengeInfoData = StaticData.Instance.challengeInfoDictionary[preid];
		// A null entry or a non-elite stage is checked against the normal track.
		int type = challengeInfoData != null && challengeInfoData.isElite() ? 1 : 0;
		// Stages up to and including the next showable one may open; with a show id of 1105, 1105
		// opens but 1106 does not.
		if (preid > getShowId(type))
		{
			return false;
		}
		return true;
	}

	void showUI(int preid)
	{
		var result = canOpenCampaign(preid);
		if (result)
		{
			CampaignPanel.showId = preid;
			UIManager.Open<CampaignPanel>();
		}
		else
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("equipsyngoto"));
		}
	}

	IEnumerator getInfo(int preid)
	{
		// Waits for the RPC coroutine to finish before deciding which UI to open.
		yield return CoroutineUtil.Instance.StartCoroutine(new RpcCampaigninfo().execute());
		showUI(preid);
	}
}
