using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Talent tree: up to six pages (options, TalentPageRender cells), three branches (topBtns) and
/// the branch's talents (TalentPicRender cells under talentPic). Clicks queue points in addIdArr;
/// save sends them, cancel drops them.
/// </summary>
public class TalentPopup : BaseTalentPopup, IPushPanel
{
	public const string CELL_PATH = "UI/UIPrefabs/Cell/TalentPopup_TalentPic_Cell";
	private const float CELL_WIDTH = 120f;
	private const float CELL_HEIGHT = 110f;

	public static TalentPopup instance;

	/// <summary>Open page, 0-based (page ids are 1-based).</summary>
	public int currentPageIndex = 0;
	/// <summary>Open branch, 0-based (talent types are 1-based).</summary>
	public int currentSelectIndex = 0;
	/// <summary>Talent ids clicked but not saved yet, one entry per point.</summary>
	public List<int> addIdArr = new List<int>();
	public List<TalentPicRender> talentlist = new List<TalentPicRender>();

	private List<TabRender> tabs;
	private int shownBranch = -1;

	public UserTalentPageData pageData
	{
		get { return Profile.Instance.userTalentPage[currentPageIndex]; }
	}

	protected override void Initialite()
	{
		instance = this;
		base.Initialite();
		tabs = new List<TabRender>() { tbngcell0, tbngcell1, tbngcell2 };
		for (int i = 0; i < tabs.Count; i++)
		{
			tabs[i].SetText(Localization.Get("talenttype" + (i + 1)));
		}
		topBtns.GetChildrenFromTransfrom();
		topBtns.onContentClick = tabClickHandler;
		options.CellRenderName = "TalentPageRender";
		options.hideNullItem = true;
		options.GetChildrenFromTransfrom();
		options.onContentClick = pageClickHandler;
		ruleBN.text = Localization.Get("talentrulebn");
		resetBN.text = Localization.Get("talentresetbn");
		saveBN.text = Localization.Get("talentsavebn");
		cancelBN.text = Localization.Get("cancelBN");
		tipsTxt.text = Localization.Get("talenttip");
		tooltip.gameObject.SetActive(false);
		StartCoroutine(Begin());
	}

	private IEnumerator Begin()
	{
		yield return StartCoroutine(new RpcTalentgetinfo().execute());
		refresh();
	}

	/// <summary>
	/// Redraws pages, branch tabs and talents from the profile; queued points are dropped, as the
	/// page was just saved, reset or changed.
	/// </summary>
	public void refresh()
	{
		List<UserTalentPageData> pages = Profile.Instance.userTalentPage;
		if (pages.Count == 0)
		{
			return;
		}
		currentPageIndex = Mathf.Clamp(currentPageIndex, 0, pages.Count - 1);
		addIdArr.Clear();
		options.SetSelected(currentPageIndex);
		options.setData((ICollection)pages);
		addBN.gameObject.SetActive(pages.Count < UserTalentPageDataBase.PAGE_MAX);
		for (int i = 0; i < tabs.Count; i++)
		{
			tabs[i].selected = i == currentSelectIndex;
		}
		if (shownBranch != currentSelectIndex)
		{
			buildTalents();
		}
		refreshData();
	}

	/// <summary>
	/// Redraws the talents and the points left after a point is queued or dropped.
	/// </summary>
	public void refreshData()
	{
		foreach (TalentPicRender render in talentlist)
		{
			render.data = render.info;
		}
		numTxt.text = string.Format(Localization.Get("talentlefttip"), pageData.getCurTalent() - addIdArr.Count);
		bool queued = addIdArr.Count > 0;
		saveBN.gameObject.SetActive(queued);
		cancelBN.gameObject.SetActive(queued);
	}

	/// <summary>
	/// Points queued for one talent, e.g. 2 after two clicks on it.
	/// </summary>
	public int countTalentNum(int id)
	{
		return addIdArr.FindAll(t => t == id).Count;
	}

	private void buildTalents()
	{
		foreach (TalentPicRender render in talentlist)
		{
			Destroy(render.gameObject);
		}
		talentlist.Clear();
		shownBranch = currentSelectIndex;
		List<TalentInfoData> infos = new List<TalentInfoData>();
		foreach (TalentInfoData info in StaticData.Instance.talentDictionary.Values)
		{
			if (info.type == currentSelectIndex + 1)
			{
				infos.Add(info);
			}
		}
		infos.Sort((a, b) => a.ordinate != b.ordinate ? a.ordinate.CompareTo(b.ordinate) : a.abscissa.CompareTo(b.abscissa));
		GameObject prefab = Resources.Load(CELL_PATH) as GameObject;
		foreach (TalentInfoData info in infos)
		{
			GameObject go = NGUITools.AddChild(talentPic.gameObject, prefab);
			go.name = "talent" + info.id;
			go.transform.localPosition = new Vector3((info.abscissa - 1) * CELL_WIDTH, -(info.ordinate - 1) * CELL_HEIGHT, 0f);
			TalentPicRender render = go.AddComponent<TalentPicRender>();
			render.info = info;
			talentlist.Add(render);
		}
	}

	private void tabClickHandler(UIGroup group, GameObject item)
	{
		currentSelectIndex = group.selectIndex;
		refresh();
	}

	private void pageClickHandler(UIGroup group, GameObject item)
	{
		currentPageIndex = group.selectIndex;
		refresh();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == btnReturn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get("funcruletitle"), Localization.Get("talentrule"));
		}
		else if (go == saveBN.gameObject)
		{
			if (addIdArr.Count > 0)
			{
				new RpcTalentupgrade(pageData.id, string.Join(",", addIdArr.ConvertAll(i => i.ToString()).ToArray())).GetRequest();
			}
		}
		else if (go == cancelBN.gameObject)
		{
			addIdArr.Clear();
			refreshData();
		}
		else if (go == resetBN.gameObject)
		{
			if (pageData.getPointsbyIndex(currentSelectIndex) <= 0)
			{
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("talentresetnull"));
				return;
			}
			UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("talentresetask"), null, null, (g, ok) =>
			{
				if (ok) new RpcTalentreset(pageData.id, currentSelectIndex).GetRequest();
			});
		}
		else if (go == addBN.gameObject)
		{
			UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("talentopenask"), null, null, (g, ok) =>
			{
				if (ok) new RpcTalentopen().GetRequest();
			});
		}
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
