/*
 * Shows one of six shop inventories, chosen by an integer type, and takes its goods list and next
 * refresh time from Profile. setShopType stores the type and, for type 1 only, starts a delayed
 * check for sellable items. It then calls refreshDetail, which picks the list and refresh time for
 * that type and passes the list to the grid. LateUpdate does its main work once per change of
 * server hour: for type 1 it rebuilds the next-refresh-hour text, and for any type it asks the
 * server for fresh shop info once currefreshTime has passed. A paid refresh goes through a
 * confirmation popup, a price check and RpcShopgetinfo with flag 1, while the automatic one sends
 * 0. Types 4, 5 and 6 also drive MainUI's shop bar, which Terminate resets to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ShopUI : BaseShopUI, IPushPanel
{
	/// <summary>
	/// Shop type ids; the methods below compare curShopType against the literal values 1 to 6
	/// rather than these names.
	/// </summary>
	public const int SHOP_TYPE1 = 1;

	public const int SHOP_TYPE2 = 2;

	public const int SHOP_TYPE3 = 3;

	public const int SHOP_ARENA = 4;

	public const int SHOP_HUARONG = 5;

	public const int SHOP_HONORARENA = 6;

	/// <summary>
	/// Assigned in Initialite and cleared in Terminate, so it is null while no shop panel is open.
	/// </summary>
	public static ShopUI instance;

	/// <summary>
	/// Compared against TimeUtil.GetNowInt() in LateUpdate; for types 2 to 6 it is 0 when the goods
	/// list is null, so the first hour check requests a refresh.
	/// </summary>
	private int currefreshTime;

	public List<UserGoodsData> curListData;

	private ItemData costItem;

	public int curShopType = 1;

	/// <summary>
	/// Hours of the day for type 1 refreshes, kept ascending because LateUpdate stops at the first
	/// entry above the current hour.
	/// </summary>
	public int[] RFRESH_TIMEARR = new int[1]
	{
		3
	};

	/// <summary>
	/// Starts at -1, which no hour (0 to 23) equals, so the first LateUpdate always runs the hourly
	/// block.
	/// </summary>
	private int prehour = -1;

	/// <summary>
	/// When the goods count is at most this value, refresh fixes the grid's position and cell width
	/// and turns off dragging if the content fits.
	/// </summary>
	public static int maxNum = 6;

	public bool isExchange()
	{
		return curShopType == 5 || curShopType == 4 || curShopType == 6;
	}

	protected override void Initialite()
	{
		base.Initialite();
		instance = this;
		shopList.CellRenderName = "ShopsRender";
		leaveTxt.text = string.Empty;
		refreshBtn.text = Localization.Get("chaosgvgrefresh");
	}

	public void setShopType(int type = 1)
	{
		curShopType = type;
		if (curShopType == 1)
		{
			StartCoroutine(checkPop());
		}
		refreshDetail(type);
	}

	public void refreshDetail(int type = 1)
	{
		// A type outside 1 to 6 matches no branch and keeps the previous list and refresh time.
		if (type == 1)
		{
			RFRESH_TIMEARR = new int[4]
			{
				9,
				12,
				18,
				21
			};
			curListData = Profile.Instance.userGoods;
			currefreshTime = Profile.Instance.userShopInfo.nextRefreshTime_1;
		}
		else if (type == 2)
		{
			curListData = Profile.Instance.userGoods2;
			currefreshTime = ((curListData != null) ? Profile.Instance.userShopInfo.nextRefreshTime_2 : 0);
		}
		else if (type == 3)
		{
			curListData = Profile.Instance.userGoods3;
			currefreshTime = ((curListData != null) ? Profile.Instance.userShopInfo.nextRefreshTime_3 : 0);
		}
		else if (type == 5)
		{
			curListData = Profile.Instance.huarongGoods;
			currefreshTime = ((curListData != null) ? Profile.Instance.userShopInfo.nextRefreshTime_5 : 0);
		}
		else if (type == 4)
		{
			curListData = Profile.Instance.arenaGoods;
			currefreshTime = ((curListData != null) ? Profile.Instance.userShopInfo.nextRefreshTime_4 : 0);
		}
		else if (type == 6)
		{
			curListData = Profile.Instance.honorGoods;
			currefreshTime = ((curListData != null) ? Profile.Instance.userShopInfo.nextRefreshTime_6 : 0);
		}
		// Type 1 gets its refresh text from LateUpdate instead, since that text depends on the
		// current hour.
		if (type != 1)
		{
			refreshTxt.text = Localization.Get("shoprefreshtip3");
		}
		// Uses curShopType rather than the argument; setShopType sets both to the same value
		// before calling here.
		costItem = Profile.Instance.userShopInfo.getCostItem(curShopType);
		shopTxt.text = Localization.Get("shopTitle" + curShopType);
		if ((bool)MainUI.instance && isExchange())
		{
			MainUI.instance.refreshShopBar(curShopType);
		}
		// A null or empty list skips refresh, so the grid keeps whatever data it showed before.
		if (curListData != null && curListData.Count > 0)
		{
			refresh();
		}
	}

	private IEnumerator checkPop()
	{
		// The delay gives the panel time to open before ShopSellPopup is stacked on top; nothing
		// opens when getMoneyItem returns no entries.
		yield return new WaitForSeconds(0.4f);
		List<UserStoreData> list = Profile.Instance.getMoneyItem();
		if (list.Count > 0)
		{
			UIManager.Open<ShopSellPopup>().refresh(list);
		}
	}

	public void refresh()
	{
		// Example: 4 goods (4 ≤ 6) puts the grid at local x -263 with 230-wide cells.
		if (curListData.Count <= maxNum)
		{
			Function.SetLocalPostionX(shopList.Grid.gameObject.transform, -263f);
			shopList.Grid.cellWidth = 230f;
			shopList.disableDragIfFits = true;
		}
		shopList.setData(curListData, true);
	}

	protected void LateUpdate()
	{
		// Gating on the hour means the hourly block runs at most once per server hour, plus the
		// first frame.
		int hour = TimeUtil.ServerDate.Hour;
		if (prehour != hour)
		{
			prehour = hour;
			if (curShopType == 1)
			{
				int num = 0;
				// Example with {9,12,18,21}: at hour 13 the loop stops at 18, so tip1 shows 18; at
				// hour 22 nothing is larger, num stays 0 and tip2 shows the first entry, 9.
				for (int i = 0; i < RFRESH_TIMEARR.Length; i++)
				{
					if (RFRESH_TIMEARR[i] > hour)
					{
						num = RFRESH_TIMEARR[i];
						break;
					}
				}
				string text = Localization.Get("shoprefreshtip");
				if (num == 0)
				{
					refreshTxt.text = text + string.Format(Localization.Get("shoprefreshtip2"), RFRESH_TIMEARR[0]);
				}
				else
				{
					refreshTxt.text = text + string.Format(Localization.Get("shoprefreshtip1"), string.Empty + num);
				}
			}
			// Automatic refresh, sent with flag 0 through RpcShopgetinfo; it is checked only when
			// the hour changes.
			if (TimeUtil.GetNowInt() >= currefreshTime)
			{
				StartCoroutine(RefreshStore(false));
			}
		}
		// Runs every frame; for types 2 and 3 whose shop is not open by checkOpenShop, it updates
		// the countdown.
		if (!Profile.Instance.checkOpenShop(curShopType))
		{
			if (curShopType == 2)
			{
				shopTimeHandler(Profile.Instance.userShopInfo.specialFindTime_2);
			}
			if (curShopType == 3)
			{
				shopTimeHandler(Profile.Instance.userShopInfo.specialFindTime_3);
			}
		}
	}

	private void shopTimeHandler(int timet)
	{
		// Remaining seconds of a one-hour window after the find time. Example: found at t and now
		// t+3000 gives 600. At 0 or below the panel closes to the main screen.
		int num = timet + 3600 - TimeUtil.GetNowInt();
		leaveTxt.text = string.Format(Localization.Get("shopleavetip"), TimeUtil.FormatTime(num, 1));
		if (num <= 0)
		{
			UIManager.CloseToMain(1);
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == refreshBtn.gameObject)
		{
			// Confirmation text uses the absolute cost amount joined to the item name, plus the
			// pay count for this shop type; refreshShop receives the answer.
			UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("shoprefreshAsk"), Mathf.Abs(costItem.GetNumber()) + costItem.GetName(), Profile.Instance.userShopInfo.getPaynumByType(curShopType)), null, null, refreshShop);
		}
	}

	private void refreshShop(GameObject go, bool confirm)
	{
		// Requests the paid refresh only when the player confirmed and CheckPrice accepts the
		// refresh cost for the cost item's type.
		if (confirm && Profile.Instance.CheckPrice(costItem.GetItemType(), 0, Profile.Instance.userShopInfo.getRefreshCost(curShopType), true))
		{
			StartCoroutine(RefreshStore(confirm));
		}
	}

	private IEnumerator RefreshStore(bool confirm)
	{
		// The second argument is 1 for a confirmed, paid refresh and 0 for the automatic one from
		// LateUpdate.
		yield return StartCoroutine(new RpcShopgetinfo(curShopType, (!confirm) ? 0 : 1).execute());
	}

	protected override void Terminate()
	{
		// Shop bar type 0 is sent before the static instance is cleared.
		if ((bool)MainUI.instance)
		{
			MainUI.instance.refreshShopBar(0);
		}
		instance = null;
		base.Terminate();
	}
}
