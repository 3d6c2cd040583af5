/*
 * Lists the damage records for one boss, looked up in the user's union profile by challenge id,
 * and shows placeholder text when that list is empty.
 */
using System;
using UnityEngine;

public class UnionWarCountPopup : BaseUnionWarCountPopup, IModal
{

	protected override void Initialite ()
	{
		base.Initialite ();
		itemList.CellRenderName = "UnionWarCountRender";
		titleTxt.text = Localization.Get ("unionwarcount");
		nullTxt.text = Localization.Get ("unionnulltxt");
	}
	
	public void refresh (ChallengeInfoData info)
	{
		itemList.setData (Profile.Instance.userUnion.getUnionWarCountById(info.id), true);
		// This is checked after setData, so the placeholder follows the list just loaded.
		nullTxt.gameObject.SetActive (itemList.datas.Count <= 0);
	}
	
	protected override void ButtonClickHandler (GameObject go)
	{
		if(go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}
	
	protected override void Terminate ()
	{
		base.Terminate ();
	}
}
