/*
 * Cell for one material of an equipment recipe. Given an EquipFormationInfoData, it shows the
 * material's icon and its owned and required counts. When enough is owned, it shows greenSpt and a
 * connector line whose direction depends on the cell's position in EquipSynthesisPopup.synGroup.
 * Clicking passes the material to the popup's refreshSynPanel, and ownEquip stays public for other
 * code to read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 武器装备碎片合成单元
/// </summary>
public class EquipSynRender : UITemplate {
	public UIItemIcon equipIcon;
	UISprite greenSpt;
	UILabel numTxt;
	UIEventListener goListener;
	UISprite lineSpt2;
	UILabel synTipTxt;
	EquipInfoData equip;
	public bool ownEquip;
	
	protected override void Initialite()
	{
		base.Initialite ();
		Transform goTransform = transform;
		equipIcon = ObjectUtil.Find<UIItemIcon>("equipIcon",goTransform).GetComponent<UIItemIcon>();
		greenSpt=ObjectUtil.Find<UISprite>("greenSpt",goTransform).GetComponent<UISprite>();
		lineSpt2=ObjectUtil.Find<UISprite>("lineSpt2",goTransform).GetComponent<UISprite>();
		numTxt=ObjectUtil.Find<UILabel>("numTxt",goTransform).GetComponent<UILabel>();
		synTipTxt=ObjectUtil.Find<UILabel>("synTipTxt",goTransform).GetComponent<UILabel>();
		synTipTxt.text=Localization.Get("synTipText");
		synTipTxt.gameObject.SetActive(false);
		goListener=UIEventListener.Get(gameObject);
		goListener.onClick=ButtonClickHandler;
	}
	protected override void ButtonClickHandler (GameObject go)
	{
		base.ButtonClickHandler (go);
		if(EquipSynthesisPopup.instance)
			EquipSynthesisPopup.instance.refreshSynPanel(equip);
	}
	/// <summary>
	/// Coroutine that shows the tip for 1.5 seconds and then hides it; passing false keeps it
	/// hidden for that time.
	/// </summary>
	public IEnumerator showSynTip(bool show)
	{
		synTipTxt.gameObject.SetActive(show);
		yield return new WaitForSeconds(1.5f);
		synTipTxt.gameObject.SetActive(false);
	}
	protected override void OnDataChange (object pro)
	{
		EquipFormationInfoData efm=pro as EquipFormationInfoData;
		// The Dictionary indexer throws if materialId is not a key in equipDictionary.
		equip=StaticData.Instance.equipDictionary[efm.materialId];
		equipIcon.SetIcon(equip);
		Function.SetGray(equipIcon.gameObject,false);
		int ownNum = Profile.Instance.GetOwnNum((int)StoreType.STORETYPE_EQUIP, equip.id);
		numTxt.text = Util.fontColorSet(string.Empty + ownNum, ownNum < efm.materialNum, "[FF0000]") + "/" + efm.materialNum;

		ownEquip=ownNum>=efm.materialNum;
		if(ownEquip){
			greenSpt.gameObject.SetActive(true);
			if(EquipSynthesisPopup.instance){
				// Cells left of the middle keep the line unrotated, cells to the right flip it 180
				// degrees about Y, and the exact middle hides it. With 5 materials, mid is 2, so
				// index 2 has no line; with 4, mid is 1.5 and every cell gets a line.
				float index = EquipSynthesisPopup.instance.synGroup.GetDataIndex (gameObject);
				float mid = (EquipSynthesisPopup.instance.synGroup.datas.Count - 1)/2.0f;
				if(index<mid){
					lineSpt2.gameObject.SetActive(true);
					lineSpt2.transform.localRotation=Quaternion.identity;
				}else if(index>mid){
					lineSpt2.gameObject.SetActive(true);
					lineSpt2.transform.localRotation=Quaternion.Euler(new Vector3(0,180,0));;
				}else{
					lineSpt2.gameObject.SetActive(false);
				}
			}
		}else{
			lineSpt2.gameObject.SetActive(false);
			greenSpt.gameObject.SetActive(false);
		}
	}
}
