/*
 * Shows the list of unions to join, with create, search, refresh and load-more actions. Each list
 * action goes through showList, which records the page, sends a union-list request and clears the
 * search box. refresh sorts the profile's union list, shows it, and sets the load-more button and
 * the empty-list text.
 */
using UnityEngine;

public class UnionListPanel : BaseUnionListPanel, IPushPanel {

	public static UnionListPanel instance = null;

	protected override void Initialite() {
		instance = this;
		base.Initialite();	
		itemList.CellRenderName = "UnionListRender";
		createBN.text = Localization.Get("unionCreate");
		searchBN.text = Localization.Get("searchunion");
		t1.text = Localization.Get("unionName");
		t2.text = Localization.Get("unionMemberNum");
		t3.text = Localization.Get("unionLevel");
		inputTxt = ObjectUtil.Find<UILabel>("inputTxt", inputItem.transform);
		inputTxt.text = Localization.Get("unionsearchinput");
		nullTxt.text = Localization.Get("unionnulltxt");
		moreBN.text = Localization.Get("unionlistmore");
		preHandler();
	}

	private void preHandler() {
		showList();
	}

	public int curPage;

	public UILabel inputTxt;

	/// <summary>
	/// Sort order is higher level first, then more members, then lower id. For example, two level-5
	/// unions with 10 and 12 members put the 12-member union first.
	/// </summary>
	private int CompareFunc(UnionData a, UnionData b) {
		if (a.level < b.level) return 1; if (a.level > b.level) return -1;
		if (a.members < b.members) return 1; if (a.members > b.members) return -1;
		if (a.id > b.id) return 1; else if (a.id < b.id) return -1;
		return 0;
	}

	public bool moreShow = false;
	public void refresh() {
		UserUnionData userData = Profile.Instance.userUnion;
		userData.unionList.Sort(CompareFunc);
		itemList.setData(userData.unionList);
		// Load-more shows when moreShow is set or the list holds 20 or more unions.
		moreBN.gameObject.SetActive(moreShow || !(userData.unionList.Count < 20));
		nullTxt.gameObject.SetActive(userData.unionList.Count <= 0);
	}
	
	protected override void ButtonClickHandler(GameObject go) {
		if(go == createBN.gameObject) {
			UIManager.Open<CreateUnionPopup>();
		}else if(go == searchBN.gameObject) {
			if(inputItem.value == string.Empty){
				showList();
				return;
			}
			// Non-numeric input leaves id at 0.
			int id;
			int.TryParse(inputItem.value, out id);
			// Anything that is not a positive integer shows a not-found tip and clears the box
			// without sending a request.
			if(id <= 0) {
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("unionnulltip"));
				inputItem.value = string.Empty;
				return;
			}
			// The search runs only when the text differs from the localized placeholder.
			if(inputItem.value != Localization.Get("unionsearchinput")) {
				showList(0,id);
			}
		}else if(go == refreshBN.gameObject) {
			showList();
		}else if(go == moreBN.gameObject) {
			// Load-more asks for the page after curPage, and showList then stores that page as the
			// new curPage.
			showList(curPage + 1);
		}
	}

	private void showList(int pageId = 0, int unionId = 0) {
		curPage = pageId;
		new RpcUniongetunionlist(pageId,unionId).GetRequest();
		inputItem.value = string.Empty;
	}

	protected override void Terminate() {
		instance = null;
		base.Terminate();
	}
}
