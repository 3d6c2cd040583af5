/*
 * Lists the union levels from the static guild table, leaving out id 1, with one UnionDescRender
 * per level under fixed localized title and note texts. The close button is its only action.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionDescPopup : BaseUnionDescPopup, IModal {

	protected override void Initialite() {
		base.Initialite();
		itemList.CellRenderName = "UnionDescRender";
		titleTxt.text = Localization.Get("unionleveltitle");
		notePreTxt.text = Localization.Get("unionleveldesc1");
		noteTxt.text = Localization.Get("unionleveldesc2");
		
		descTxt.text = Localization.Get("unionleveldesc3");
		refresh();
	}

	public void refresh() {
		List<GuildInfoData> list = new List<GuildInfoData>();
		// Rows follow the dictionary's enumeration order, because no sort is applied.
		foreach(GuildInfoData pro in StaticData.Instance.unionDictionary.Values)
		{
			if(pro.id != 1)
				list.Add(pro);
		}
		itemList.setData(list);
	}
	
	protected override void ButtonClickHandler(GameObject go) {
		if(go == closeBN.gameObject) { 
			UIManager.Close(this);		
		}
	}
	
	protected override void Terminate() {
		base.Terminate();
	}
}
