/*
 * Lets the player donate gold or diamonds to the union. refresh reads the union's current level
 * info for the costs and gains, and the next level's exp threshold for the progress bar. It greys
 * each button when that button's last donation time falls on the current day. A click checks the
 * price, asks for confirmation and, on OK, runs the donate request as a coroutine and then
 * refreshes. Closing the popup also refreshes the member panel if it is open.
 */
using UnityEngine;
using System.Collections;

public class UnionDonatePopup : BaseUnionDonatePopup, IModal {

	GuildInfoData unionInfo;

	protected override void Initialite() {
		base.Initialite();
		awaTxt1.text = awaTxt2.text = Localization.Get("awardtip")+":";
		refresh();
	}

	public void refresh() {
		UserUnionData unionData = Profile.Instance.userUnion;
		t1.text = Localization.Get("uniondonatepre") + "Lv." + unionData.unions.level;
		// unionInfo is cached here because donateHandler later reads the costs from it.
		unionInfo = unionData.unions.getInfo();
		
		okBN1.text = string.Format(Localization.Get("uniondonatebn"), unionInfo.donateGold);
		okBN2.text = string.Format(Localization.Get("uniondonatebn"), unionInfo.donateDiamond);
		
		expTxt1.text = Localization.Get("unionexp") + "  +" + unionInfo.guildExpGain;
		expTxt2.text = Localization.Get("unionexp") + "  +" + unionInfo.guildExpGain;

		awardTxt1.text = string.Empty+unionInfo.strengthGain;
		awardTxt2.text = string.Empty+unionInfo.strengthGain;
		GuildInfoData nextGuildData = unionData.unions.getNextInfo();
		// A null next level means the union is at its top level. The bar is then full, the
		// next-level label is empty, and a full-level tip replaces the exp/threshold text.
		// Otherwise, exp 450 against a threshold of 600 gives a 0.75 bar and "450/600".
		if(nextGuildData != null) {
			lvBar.value = Mathf.Clamp01((float)unionData.unions.exp/nextGuildData.guildExp);
			t2.text = Localization.Get("uniondonatepre") + "Lv." + (unionData.unions.level+1);
			lvrBaTxt.text = unionData.unions.exp + "/" +nextGuildData.guildExp;
		} else {
			lvBar.value = 1;
			t2.text = string.Empty;
			lvrBaTxt.text = Localization.Get("unionfulltip");
		}

		okBN1.graydisabled = TimeUtil.IsSameDay(Profile.Instance.userExtend.unionDonateGoldTime);
		okBN2.graydisabled = TimeUtil.IsSameDay(Profile.Instance.userExtend.unionDonateDiamondTime);
	}
	
	protected override void ButtonClickHandler(GameObject go) {
		if(go == closeBN.gameObject) { 
			UIManager.Close(this);		
		}else if(go == okBN1.gameObject) {
			donateHandler(1);
		}else if(go == okBN2.gameObject) {
			donateHandler(2);
		}
	}

	/// <summary>
	/// Type 1 pays gold (item type 102) and any other type pays diamonds (item type 101). The same
	/// type is passed on to the request, and no request is sent if the price check fails.
	/// </summary>
	private void donateHandler(int type) {
		string value = string.Empty;
		if(type == 1) {
			value = "[FFFF33]" + unionInfo.donateGold+Localization.Get("itemtype102")+"[-]";
			if(Profile.Instance.CheckPrice(102, 0 , unionInfo.donateGold , true)){
				UIManager.Open<PopUpUI>().SetPopUI(2,string.Format(Localization.Get("uniondonateAsk"),value),null,null,delegate(GameObject val,bool isOK) {
					if(isOK) {
						StartCoroutine(donaterpcHandler(type));
					};
				});
			}
		}else {
			value ="[00bfff]"+ unionInfo.donateDiamond+Localization.Get("itemtype101")+"[-]";
			if(Profile.Instance.CheckPrice(101, 0 , unionInfo.donateDiamond , true)){
				UIManager.Open<PopUpUI>().SetPopUI(2,string.Format(Localization.Get("uniondonateAsk"),value),null,null,delegate(GameObject val,bool isOK) {
					if(isOK) {
						StartCoroutine(donaterpcHandler(type));
					};
				});
			}
		}
	}

	/// <summary>
	/// refresh runs only after the request coroutine finishes, so the popup is redrawn from the
	/// profile as it stands after the call.
	/// </summary>
	private IEnumerator donaterpcHandler (int type) {
		yield return StartCoroutine(new RpcUniondonate(type).execute());
		refresh();
	}

	protected override void Terminate() {
		if(UnionMemberPanel.instance) {
			UnionMemberPanel.instance.refresh();
		}
		base.Terminate();
	}
}
