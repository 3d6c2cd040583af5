/*
 * Opening the screen sets Instance, wires each card to one click handler and starts Begin, which
 * fetches the event's draw state from the server before ResetPanel first paints it. Each draw,
 * open-all or reshuffle runs its request as a coroutine and then repaints through ResetPanel, so
 * the panel shows only what the profile's draw data holds after those requests; Terminate clears
 * Instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Card-draw event: eight cards, each opened by one draw (a free prop or cash), an open-all
/// button, a paid reshuffle, and the 10/30/100-draw milestone marks.
/// </summary>
public class ActivityDrawCardUI : BaseActivityDrawCardUI, IModal
{
	public static ActivityDrawCardUI Instance;

	private List<UIItemIcon> cards;

	protected override void Initialite()
	{
		Instance = this;
		base.Initialite(UIBase.HomeButtonType.SHOW);
		// The list order fixes each card's slot: a card's index here is its index in
		// Profile.openedDrawActivityAward, and that index plus one is the position sent with its
		// draw.
		cards = new List<UIItemIcon>() { card1, card2, card3, card4, card5, card6, card7, card8 };
		foreach (UIItemIcon card in cards)
		{
			UIEventListener.Get(card.gameObject).onClick = cardClickHandler;
		}
		title.text = Profile.Instance.drawCardCfgData.name;
		openAllBtn.text = Localization.Get("drawCardOpenAll");
		refreshBtn.text = Localization.Get("drawCardRefresh");
		StartCoroutine(Begin());
	}

	private int aId
	{
		get { return Profile.Instance.drawCardCfgData.aId; }
	}

	private IEnumerator Begin()
	{
		yield return StartCoroutine(new RpcActivitygetdrawinfo(aId).execute());
		ResetPanel();
	}

	/// <summary>
	/// Redraws the eight cards from the profile: opened ones show their award, the rest are blank
	/// backs waiting for a draw.
	/// </summary>
	public void ResetPanel()
	{
		Profile p = Profile.Instance;
		// Until a reply fills the draw data there is nothing to paint, so the panel stays as
		// built.
		if (p.drawActivityAward == null || p.drawCardStatus == null)
		{
			return;
		}
		for (int i = 0; i < cards.Count; i++)
		{
			DrawActivityAwardData opened = p.openedDrawActivityAward[i];
			cards[i].SetIcon(opened == null ? null : ItemData.CreateFrom(opened.itemType, opened.itemId, opened.itemNum));
		}
		int total = p.drawCardStatus.totalNum;
		tips.text = p.drawCardStatus.propNum > 0 ? string.Format(Localization.Get("drawCardFreeTip"), p.drawCardStatus.propNum)
			: string.Format(Localization.Get("drawCardPriceTip"), DrawActivityDataBase.DRAW_PRICE);
		tips2.text = string.Format(Localization.Get("drawCardTotalTip"), total);
		UISprite[] marks = { award1, award2, award3 };
		for (int i = 0; i < marks.Length; i++)
		{
			// Milestone i stays gray until the total reaches the count the event sets for it; with
			// 25 draws and marks at 10, 30 and 100, only the first lights.
			Function.SetGray(marks[i].gameObject, total < p.drawCardCfgData.GetTotalDrawCount(i));
		}
	}

	private void cardClickHandler(GameObject go)
	{
		int index = cards.FindIndex(c => c.gameObject == go);
		// A click on an already opened card does nothing, so a card is not drawn twice.
		if (index < 0 || Profile.Instance.openedDrawActivityAward[index] != null)
		{
			return;
		}
		// A free prop pays for the draw when one is held; only without one does the price check
		// decide.
		if (Profile.Instance.drawCardStatus.propNum <= 0 && !Profile.Instance.CheckPrice(101, 0, DrawActivityDataBase.DRAW_PRICE))
		{
			return;
		}
		StartCoroutine(draw(RpcActivitydrawcard.TYPE_OPEN_ONE_CRAD, index + 1));
	}

	private IEnumerator draw(int type, int position)
	{
		yield return StartCoroutine(new RpcActivitydrawcard(aId, type, position).execute());
		// The reply can arrive after the screen is closed; this destroyed-object test skips
		// repainting a dead panel.
		if (this)
		{
			ResetPanel();
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == openAllBtn.gameObject)
		{
			if (Profile.Instance.CheckPrice(101, 0, DrawActivityDataBase.DRAW_ALL_PRICE))
			{
				UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("drawCardOpenAllAsk"), DrawActivityDataBase.DRAW_ALL_PRICE), null, null, (g, ok) =>
				{
					// Open-all names no single card, so it sends position 0.
					if (ok) StartCoroutine(draw(RpcActivitydrawcard.TYPE_OPEN_ALL_CRAD, 0));
				});
			}
		}
		else if (go == refreshBtn.gameObject)
		{
			if (Profile.Instance.CheckPrice(101, 0, DrawActivityDataBase.REFRESH_PRICE))
			{
				UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("drawCardRefreshAsk"), DrawActivityDataBase.REFRESH_PRICE), null, null, (g, ok) =>
				{
					if (ok) StartCoroutine(reshuffle());
				});
			}
		}
	}

	private IEnumerator reshuffle()
	{
		yield return StartCoroutine(new RpcActivitypaydrawawardrefresh(aId).execute());
		if (this)
		{
			ResetPanel();
		}
	}

	protected override void Terminate()
	{
		Instance = null;
		base.Terminate();
	}
}
