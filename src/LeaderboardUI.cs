/*
 * Drives the leaderboard screen: a catalog column of category codes, a detail list of ranked
 * entries, and a panel for the player's own rank. Codes are two-digit ints whose tens digit is the
 * group. generateList decides which codes are visible, currentCatlog holds the selection, and
 * GetRankType maps the selection to a server rank type from 1 to 4. refresh reads the cached
 * result for that type from Profile.Instance.rankDictionary, or starts an RPC when none is cached.
 * Cell renderers reach this screen through the static instance, so Initialite must run before any
 * cell is drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LeaderboardUI : BaseLeaderboardUI, IModal
{
	public static LeaderboardUI instance;

	public RankinggetlistReturnBase rankListData;

	public int currentCatlog;

	public List<RanksData> ranks = new List<RanksData>();

	public List<RanksData> myRank = new List<RanksData>();

	/// <summary>
	/// These are all catalog codes in display order; codes ending in 0 are group headers.
	/// </summary>
	private object[] originalData = new object[]
	{
		10,
		11,
		20,
		21,
		22,
		30,
		31
	};

	/// <summary>
	/// This is the visible subset of originalData handed to the catalog list, and generateList
	/// rebuilds it.
	/// </summary>
	private ArrayList catalogData = new ArrayList();

	/// <summary>
	/// The screen opens with the first group expanded.
	/// </summary>
	private void Start()
	{
		this.generateList(10);
	}

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE, null);
		LeaderboardUI.instance = this;
		this.titleTxt.text = Localization.Get("rankingtitle");
		this.catalogList.CellRenderName = "CatalogRender";
		this.detailList.CellRenderName = "RankItemRender";
		this.nullLabel.text = Localization.Get("leaderboardNoUnion");
		Vector3 localPosition = this.btnReturn.transform.localPosition;
		iTween.MoveFrom(this.btnReturn.gameObject, iTween.Hash(new object[]
		{
			"position",
			new Vector3(localPosition.x - 100f, localPosition.y, localPosition.z),
			"islocal",
			true,
			"time",
			0.3f,
			"delay",
			0.1f,
			"easeType",
			iTween.EaseType.easeOutQuart
		}));
		this.comapreLabel.text = Localization.Get("leaderboard32");
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == this.btnReturn.gameObject)
		{
			UIManager.Close(this);
		}
	}

	/// <summary>
	/// This works as a toggle. hasSub is evaluated on the old catalogData before it is cleared. If
	/// the current group's entries were showing, only headers are kept, which collapses the list.
	/// Otherwise, codes strictly between index and index+10 are added. For example, with the list
	/// collapsed and index 20, the result is 10, 20, 21, 22, 30.
	/// </summary>
	public void generateList(int index)
	{
		bool hasSub = this.hasSub();
		this.catalogData.Clear();
		for (int i = 0; i < this.originalData.Length; i++)
		{
			int num = (int)this.originalData[i];
			if (num % 10 == 0)
			{
				this.catalogData.Add(this.originalData[i]);
			}
			if (!hasSub && num > index && num < index + 10)
			{
				this.catalogData.Add(this.originalData[i]);
			}
		}
		// Choosing a header selects its first sub-item (20 becomes 21), so the details always show
		// a sub-category.
		if (index % 10 == 0)
		{
			this.currentCatlog = index + 1;
		}
		this.catalogList.setData(this.catalogData, true);
		this.selfLeft.gameObject.SetActive(false);
		this.selfRight.gameObject.SetActive(false);
		this.nullLabel.gameObject.SetActive(false);
		this.refresh();
	}

	public void refreshCatalog()
	{
		this.catalogList.setData(this.catalogData, true);
	}

	/// <summary>
	/// Returns true when catalogData holds a non-header code in the same tens group as
	/// currentCatlog.
	/// </summary>
	public bool hasSub()
	{
		int num = 0;
		for (int i = 0; i < this.catalogData.Count; i++)
		{
			num = (int)this.catalogData[i];
			if (num % 10 != 0 && num / 10 == this.currentCatlog / 10)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// If the type is not cached, this only starts the RPC and does not wait for it, so the details
	/// and self panel are not updated here.
	/// </summary>
	public void refresh()
	{
		int rankType = this.GetRankType();
		if (!Profile.Instance.rankDictionary.ContainsKey(rankType))
		{
			this.GetTop50(rankType);
		}
		else
		{
			RankinggetlistReturnBase rankinggetlistReturnBase = Profile.Instance.rankDictionary[rankType];
			this.ranks = Data.CreateList<RanksData>(rankinggetlistReturnBase.ranks);
			this.myRank = Data.CreateList<RanksData>(rankinggetlistReturnBase.myrank);
			this.refreshDetails();
			this.refreshSelf();
		}
	}

	public void refreshDetails()
	{
		this.detailList.setData(this.ranks, true);
	}

	/// <summary>
	/// When myRank is empty, both self panels are hidden and a message is shown instead, using the
	/// union-specific text for type 4.
	/// </summary>
	public void refreshSelf()
	{
		if (this.myRank.Count < 1)
		{
			this.selfLeft.gameObject.SetActive(false);
			this.selfRight.gameObject.SetActive(false);
			this.nullLabel.gameObject.SetActive(true);
			if (this.GetRankType() != 4)
			{
				this.nullLabel.text = Localization.Get("leaderboardNoData");
			}
			else
			{
				this.nullLabel.text = Localization.Get("leaderboardNoUnion");
			}
			return;
		}
		this.selfLeft.gameObject.SetActive(true);
		this.selfRight.gameObject.SetActive(true);
		this.nullLabel.gameObject.SetActive(false);
		RanksData ranksData = this.myRank[0];
		this.mySelfBundle.itemType = "self";
		this.mySelfBundle.SetData(ranksData);
		if (this.GetRankType() == 4)
		{
			this.mySelfBundle.heroIcon.gameObject.SetActive(false);
			this.unionBundle.gameObject.SetActive(true);
			// An empty icon name falls back to "skill_2".
			string iconName = (!(ranksData.icon != string.Empty)) ? "skill_2" : ranksData.icon;
			this.unionIcon.mainTexture = Util.GetIconTexture(iconName, false);
		}
		else
		{
			this.mySelfBundle.heroIcon.gameObject.SetActive(true);
			this.unionBundle.gameObject.SetActive(false);
		}
		this.rankLabel.text = string.Empty + ranksData.rid;
		// A yrid of 0 means there is no previous rank, so the change is 0 and the up arrow shows.
		// For example, rid 5 and yrid 8 show 3 with the up arrow, while rid 8 and yrid 5 show 3
		// with the down arrow. The substituted value is written back into ranksData.
		ranksData.yrid = ((ranksData.yrid == 0) ? ranksData.rid : ranksData.yrid);
		this.rankNum.text = string.Empty + Mathf.Abs(ranksData.rid - ranksData.yrid);
		if (ranksData.rid > ranksData.yrid)
		{
			this.rankUp.gameObject.SetActive(false);
			this.rankDown.gameObject.SetActive(true);
		}
		else
		{
			this.rankUp.gameObject.SetActive(true);
			this.rankDown.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Codes that have no case return 0.
	/// </summary>
	public int GetRankType()
	{
		int result = 0;
		switch (this.currentCatlog)
		{
		case 10:
		case 11:
			result = 1;
			break;
		case 20:
		case 21:
			result = 2;
			break;
		case 22:
			result = 3;
			break;
		case 30:
		case 31:
			result = 4;
			break;
		}
		return result;
	}

	public void GetTop50(int type)
	{
		base.StartCoroutine(new RpcRankinggetlist(type).execute());
	}
}
