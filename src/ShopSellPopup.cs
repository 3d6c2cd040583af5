/*
 * Confirms selling several store items at once. refresh lists them, sizes the background, totals
 * the price and builds the id string. The OK button sends both to RpcStoremultisell and closes the
 * popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShopSellPopup : BaseShopSellPopup,IModal {
	private List<UserStoreData> listarr;
	private string idstr = string.Empty;
	protected override void Initialite(){
		base.Initialite();
		okBN.Soundtype = 0;
		list.CellRenderName = "AwardRender";
		tipTxt.text = Localization.Get("shopselltip");
		titleTxt.text = Localization.Get("shopsellask");
		okBN.text = Localization.Get("okBN");
		
	}
	
	public void refresh(List<UserStoreData> lists){
		idstr = string.Empty;
		listarr = lists;
		list.setData(listarr);
		// The background grows 45 per extra item, capped at 250; three items add 90.
		bg1.height += (listarr.Count - 1) * 45;
		bg1.height = Mathf.Min(bg1.height,250);
		int num = 0;
		for(int i=0;i<listarr.Count;i++){
			// Total is price × num summed. Ids are joined with commas and no trailing comma, e.g.
			// ids 5, 8 and 12 give "5,8,12".
			num += listarr[i].getItemInfo().price * listarr[i].num;
			idstr += listarr[i].id + (i != listarr.Count - 1 ? "," : string.Empty);
		}
		numTxt.text = num + string.Empty;
	}
	
	protected override void ButtonClickHandler(GameObject go){
		if(go == closeBN.gameObject){
			UIManager.Close(this);
		}else if(go == okBN.gameObject){
			StartCoroutine(sellHandler());
		}
	}
	
	IEnumerator sellHandler(){
		yield return StartCoroutine(new RpcStoremultisell(listarr,idstr).execute());
		UIManager.Close(this);
	}
}
