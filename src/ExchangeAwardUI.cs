using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What an exchanged code gave (RpcCdkeyexchangecdkey): a row for each award under List/Grid, as
/// PopAwardUI shows its own; OK closes it.
/// </summary>
public class ExchangeAwardUI : BaseExchangeAwardUI, IForward, IModal
{
	protected override void Initialite()
	{
		base.Initialite();
		titleTxt.text = Localization.Get("commonAwardTitle");
		btnOK2.text = Localization.Get("okBN");
	}

	public void SetPopUI(List<ItemData> awards)
	{
		UIGrid grid = ObjectUtil.Find<UIGrid>("Grid", list.transform);
		for (int i = 0; i < awards.Count; i++)
		{
			GameObject cell = NGUITools.AddChild(grid.gameObject, Assets.Load("UI/UIPrefabs/Cell/PopAwardUI_List_Cell") as GameObject);
			cell.name = "cell" + i;
			cell.AddComponent<AwardRender>().data = awards[i];
		}
		grid.repositionNow = true;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		UIManager.Close(this);
	}
}
