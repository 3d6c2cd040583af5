/*
 * Tells the player which shop to visit and opens it. refresh reads the shop types from a string,
 * and OK returns to the main screen and opens ShopUI on that type.
 */
using UnityEngine;
using System.Collections;

public class ShopShowPopup : BaseShopShowPopup,IModal {
	private int gototype;
	protected override void Initialite(){
		base.Initialite();
		
		nameTxt.text = Localization.Get("shopnametitle");
		closeBN.text = Localization.Get("shopshowbn2");
		btnOK.text = Localization.Get("shopshowbn1");
		
	}
	
	public void refresh(string shopstr){
		string titlename = string.Empty;
		// string.Empty + 2 is "2", found as a substring, so "12" also matches. When both 2 and 3
		// appear, gototype ends as 3 and the title names both. When neither appears, gototype
		// keeps its earlier value.
		if(shopstr.IndexOf(string.Empty + 2) != -1){//竞技场
			gototype = 2;
			titlename += Localization.Get("shopTitle2");;
		}
		if(shopstr.IndexOf(string.Empty + 3) != -1){//公会
			gototype = 3;
			titlename += " " + Localization.Get("shopTitle3");
		}
		tipTxt.text = string.Format(Localization.Get("shopshowtip"),titlename);
	}
	
	protected override void ButtonClickHandler(GameObject go){
		if(go == closeBN.gameObject){
			UIManager.Close(this);
		}else if(go == btnOK.gameObject){
			MainGame.instance.StartCoroutine(gotoshop());
		}
	}
	
	IEnumerator gotoshop(){
		UIManager.CloseToMain(1);
		// One frame passes between closing to the main screen and opening ShopUI.
		yield return new WaitForEndOfFrame();
		UIManager.Open<ShopUI>().setShopType(gototype);
	}
}
