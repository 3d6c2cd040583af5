/*
 * Lists the union bosses from the profile's union data, one UnionKillRender per boss, under a tip
 * formatted with the fixed value 100.
 */
using UnityEngine;

public class UnionKillPopup : BaseUnionKillPopup, IModal {
	protected override void Initialite() {
		base.Initialite();	
		itemList.CellRenderName = "UnionKillRender";
		titleTxt.text = Localization.Get("unionkilltitle");
		tipTxt.text = string.Format(Localization.Get("unionkilltip"),100);
		refresh();
	}

	/// <summary>
	/// The rows come straight from bossList, with no sorting or filtering here.
	/// </summary>
	public void refresh(){
		itemList.setData(Profile.Instance.userUnion.bossList());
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
