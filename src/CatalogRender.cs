/*
 * Renders one cell of the leaderboard catalog list from a boxed int code. Codes that are multiples
 * of ten are group headers, drawn with the big layout, an icon and a rotating arrow. Other codes
 * are sub-categories, drawn with the tiny layout. Selection state is read from
 * LeaderboardUI.instance.currentCatlog, and a click writes that field back and asks LeaderboardUI
 * to rebuild or redraw its lists. Initialite caches the child transforms that OnDataChange uses,
 * so it must run first.
 */
using System.Collections;
using UnityEngine;

public class CatalogRender : UIZoomButton
{
	private Transform BigItem;

	private Transform TinyItem;

	private Transform BigSelectedSpt;

	private Transform BigNormalSpt;

	private Transform SwitchSpt;

	private UILabel BigName;

	private UILabel TinyName;

	private UISprite catalogIcon;

	private Transform TinySelectedSpt;

	private Transform TinyNormalStp;

	private int index;

	/// <summary>
	/// Child paths are fixed, so the prefab must contain every one of them for the later SetActive
	/// and text calls to find their targets.
	/// </summary>
	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.BigItem = ObjectUtil.Find<Transform>("BigItem", transform).GetComponent<Transform>();
		this.TinyItem = ObjectUtil.Find<Transform>("TinyItem", transform).GetComponent<Transform>();
		this.BigSelectedSpt = ObjectUtil.Find<Transform>("BigItem/Selected", transform).GetComponent<Transform>();
		this.BigNormalSpt = ObjectUtil.Find<Transform>("BigItem/Normal", transform).GetComponent<Transform>();
		this.SwitchSpt = ObjectUtil.Find<Transform>("BigItem/Switch", transform).GetComponent<Transform>();
		this.BigName = ObjectUtil.Find<UILabel>("BigItem/Name", transform).GetComponent<UILabel>();
		this.TinyName = ObjectUtil.Find<UILabel>("TinyItem/Label", transform).GetComponent<UILabel>();
		this.catalogIcon = ObjectUtil.Find<UISprite>("BigItem/Icon", transform).GetComponent<UISprite>();
		this.TinySelectedSpt = ObjectUtil.Find<Transform>("TinyItem/Selected", transform).GetComponent<Transform>();
		this.TinyNormalStp = ObjectUtil.Find<Transform>("TinyItem/Normal", transform).GetComponent<Transform>();
		UIEventListener.Get(base.gameObject).onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
	}

	/// <summary>
	/// The tens digit of the code is the group and the ones digit is the sub-item, where 0 means
	/// the group header; for example, 20 is a header and 21 and 22 are its entries.
	/// </summary>
	protected override void OnDataChange(object data)
	{
		int num = (int)data;
		this.index = num;
		if (num % 10 == 0)
		{
			this.BigItem.gameObject.SetActive(true);
			this.TinyItem.gameObject.SetActive(false);
			// A header counts as open when it shares the tens digit with the current selection and
			// that group's sub-items are in the list. For example, with current 21 and entries 21
			// and 22 shown, header 20 turns its arrow to -90 degrees.
			if (num / 10 == LeaderboardUI.instance.currentCatlog / 10 && LeaderboardUI.instance.hasSub())
			{
				this.BigNormalSpt.gameObject.SetActive(false);
				this.BigSelectedSpt.gameObject.SetActive(true);
				this.SwitchSpt.localEulerAngles = new Vector3(0f, 0f, -90f);
			}
			else
			{
				this.BigNormalSpt.gameObject.SetActive(true);
				this.BigSelectedSpt.gameObject.SetActive(false);
				this.SwitchSpt.localEulerAngles = new Vector3(0f, 0f, 0f);
			}
			// The localization key is "leaderboard" plus the code, for example "leaderboard20".
			this.BigName.text = Localization.Get("leaderboard" + num);
			switch (num)
			{
			case 10:
				this.catalogIcon.spriteName = "ICON-jingjichang";
				break;
			case 20:
				this.catalogIcon.spriteName = "ICON-shili";
				break;
			case 30:
				this.catalogIcon.spriteName = "pindao_hanghui";
				break;
			// Header codes other than 10, 20 and 30 reuse the first icon.
			default:
				this.catalogIcon.spriteName = "ICON-jingjichang";
				break;
			}
		}
		else
		{
			this.BigItem.gameObject.SetActive(false);
			this.TinyItem.gameObject.SetActive(true);
			this.TinyName.text = Localization.Get("leaderboard" + num);
			// A sub-item is highlighted only when its code equals the current code exactly.
			if (num == LeaderboardUI.instance.currentCatlog)
			{
				this.TinySelectedSpt.gameObject.SetActive(true);
				this.TinyNormalStp.gameObject.SetActive(false);
			}
			else
			{
				this.TinySelectedSpt.gameObject.SetActive(false);
				this.TinyNormalStp.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// On a header click, currentCatlog briefly holds the header code, then generateList rebuilds
	/// the list and moves the selection to the first sub-item (20 becomes 21). On a sub-item click,
	/// only the catalog is redrawn so the highlights move. Both paths then reload the rank details
	/// for the new code.
	/// </summary>
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		LeaderboardUI.instance.currentCatlog = this.index;
		if (this.index % 10 == 0)
		{
			LeaderboardUI.instance.generateList(this.index);
		}
		else
		{
			LeaderboardUI.instance.refreshCatalog();
		}
		LeaderboardUI.instance.refresh();
	}

	/// <summary>
	/// Starts the ranking RPC for rank type 1 and waits for it to finish.
	/// </summary>
	private IEnumerator GetTop50()
	{
		yield return base.StartCoroutine(new RpcRankinggetlist(1).execute());
		yield break;
	}
}
