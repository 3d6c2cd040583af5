/*
 * refresh takes the stack to sell and resets the count to 1; the buttons keep the count between 1
 * and the owned number. Selling waits for the request, refreshes the bag and fragment lists if
 * they are open, then closes.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Sells some of one bag item for gold: plus, minus and max set the count, the button sells.
/// </summary>
public class PackageSellPop : BasePackageSellPop, IModal
{
	private UserStoreData item;
	private int num = 1;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
		ownMoneyText.text = Localization.Get("packageOwnMoney");
		priceText.text = Localization.Get("packageSellPrice");
		sellBtn.text = Localization.Get("packageSell");
		maxBN.text = Localization.Get("packageSellMax");
	}

	public void refresh(UserStoreData data)
	{
		item = data;
		num = 1;
		nameTxt.text = data.GetName();
		descIcon.SetIcon(data);
		ownText.text = string.Format(Localization.Get("packageOwnNumText"), data.GetNumber());
		refreshNum();
	}

	private void refreshNum()
	{
		sellNum.text = num.ToString();
		// Total is unit price times count: a price of 50 with a count of 4 shows 200.
		price.text = (item.getItemInfo().price * num).ToString();
		ownMoney.text = Profile.Instance.user.gold.ToString();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBtn.gameObject)
		{
			UIManager.Close(this);
		}
		else if (item == null)
		{
			// Until refresh has set an item, only the close button does anything.
			return;
		}
		else if (go == plusBtn.gameObject)
		{
			// Capped at the owned number: owning 3 with the count at 3, plus leaves it at 3.
			num = Mathf.Min(num + 1, item.GetNumber());
			refreshNum();
		}
		else if (go == reduceBtn.gameObject)
		{
			num = Mathf.Max(num - 1, 1);
			refreshNum();
		}
		else if (go == maxBN.gameObject)
		{
			// Max with 1 keeps the count at least 1 even when the owned number is 0.
			num = Mathf.Max(item.GetNumber(), 1);
			refreshNum();
		}
		else if (go == sellBtn.gameObject)
		{
			StartCoroutine(sell());
		}
	}

	private IEnumerator sell()
	{
		yield return StartCoroutine(new RpcStoresell(item, num).execute());
		if (PackageUI.Instance != null)
		{
			PackageUI.Instance.Refresh();
		}
		if (ChipSynthesisPanel.Instance != null)
		{
			ChipSynthesisPanel.Instance.refresh();
		}
		UIManager.Close(this);
	}
}
