using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Confirms feeding experience items to a hero: the items and counts picked by the hero screen
/// and the experience they give; OK uses them, one request per item.
/// </summary>
public class UsePropPopup : UIBase, IModal
{
	public static UsePropPopup instance;

	/// <summary>False while a use request is out; its reply sets it back.</summary>
	public bool showrpc = true;

	public UILabel titleTxt;
	public UILabel descTxt;
	public UILoopDraggablePanel list;
	public UIZoomButton okBN;
	public UIZoomButton closeBN;

	private List<UserStoreData> items;
	private UserHeroData hero;

	protected override void Initialite()
	{
		instance = this;
		Transform root = transform;
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/UsePropPopup", root, true);
		titleTxt = ObjectUtil.Find<UILabel>("titleTxt", root);
		descTxt = ObjectUtil.Find<UILabel>("descTxt", root);
		list = ObjectUtil.Find<UILoopDraggablePanel>("list", root);
		list.PrefabPath = "Cell/UsePropPopup_List_Cell";
		list.CellRenderName = "AwardRender";
		okBN = ObjectUtil.Find<UIZoomButton>("okBN", root);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", root);
		UIEventListener.Get(okBN.gameObject).onClick = ButtonClickHandler;
		UIEventListener.Get(closeBN.gameObject).onClick = ButtonClickHandler;
		base.Initialite(HomeButtonType.SHOW, null);
		titleTxt.text = Localization.Get("usepropTitle");
		okBN.text = Localization.Get("okBN");
		closeBN.text = Localization.Get("cancelBN");
	}

	/// <summary>
	/// items holds item ids with the count to use in num; exp is what they give together.
	/// </summary>
	public void refresh(List<UserStoreData> items, UserHeroData hero, int exp)
	{
		this.items = items;
		this.hero = hero;
		descTxt.text = string.Format(Localization.Get("usepropDesc"), hero.GetheroInfo().name, exp);
		list.setData(items.ConvertAll(i => ItemData.CreateFrom(i)), true);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == okBN.gameObject && showrpc && items != null)
		{
			StartCoroutine(useAll());
		}
	}

	private IEnumerator useAll()
	{
		foreach (UserStoreData item in items)
		{
			showrpc = false;
			yield return StartCoroutine(new RpcStoreuseequip(item.id, item.num, hero).execute());
			showrpc = true;
		}
		if (HeroInfoDescPopup.instance)
		{
			HeroInfoDescPopup.instance.refresh();
		}
		UIManager.Close(this);
	}

	protected override void OnCellDestroyed()
	{
		titleTxt = null;
		descTxt = null;
		list = null;
		okBN = null;
		closeBN = null;
		base.OnCellDestroyed();
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
}
