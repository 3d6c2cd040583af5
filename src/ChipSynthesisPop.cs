/*
 * Modal popup that synthesises one fragment item into its product. refresh fills it from a
 * UserStoreData: the icons, the owned versus required count, and the product's composePrice as the
 * cost. Confirming checks the price, plays a sound and runs the synthesis request, then calls
 * refresh again with the same item. Closing the popup refreshes ChipSynthesisPanel if one is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 碎片合成
/// </summary>
public class ChipSynthesisPop :BaseChipSynthesisPop , IModal
{
	private UserStoreData profile;
	private EquipFormationInfoData form;
	public static ChipSynthesisPop instance;
	protected override void Initialite ()
	{
		base.Initialite ();
		instance = this;
		costTxt.text = Localization.Get ("equipsyntip");
		okBN.text = Localization.Get ("equipsynbn4");
	}
	protected override void ButtonClickHandler (GameObject go)
	{
		base.ButtonClickHandler (go);
		if (go == closeBN.gameObject) {
			UIManager.Close (this);
		}else if(go==okBN.gameObject&&Profile.Instance.CheckPrice(102,0,int.Parse(costNumTxt.text),true)){
			DelayPlaySound.playSoundNow(SOUND.UI_COMPOSE);
			StartCoroutine(synHandler());
		}
	}
	protected override void Terminate ()
	{
		if(ChipSynthesisPanel.Instance)
			ChipSynthesisPanel.Instance.refresh();
		instance = null;
		base.Terminate ();
	}
	IEnumerator synHandler()
	{
		EquipInfoData toItem=StaticData.Instance.equipDictionary[form.productId];
		// Waits for the RPC coroutine to finish before redrawing with the updated count.
		yield return StartCoroutine(new RpcStoresynthesis(toItem.getSysInfoByEquipId(),form.productId).execute());
		refresh(profile);
	}
	public void refresh(UserStoreData pro)
	{
		profile=pro;
		EquipInfoData item=profile.getItemInfo();
		
		descIcon.SetIcon(item);
		nameTxt.text=item.name;
		form=item.getSysInfoBymId();
		EquipInfoData toitem=StaticData.Instance.equipDictionary[form.productId];
		toIcon.SetIcon(toitem);
		// With 3 owned and 10 needed, lackflag is true: the 3 gets the [FF0000] tag and the
		// confirm button is greyed.
		bool lackflag=profile.num<form.materialNum;
		numTxt1.text=Util.fontColorSet(profile.num+string.Empty,lackflag,"[FF0000]")+"/"+form.materialNum;
		tonameTxt.text=toitem.name;
		costNumTxt.text=string.Empty+toitem.composePrice;
		okBN.graydisabled=lackflag;
	}
}
