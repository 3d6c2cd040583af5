/*
 * Offers every skill entry with a non-zero position as a choosable union icon, each drawn by
 * UnionIconRender. The static instance and the rpcsave flag set by refresh tell each render
 * whether a pick is sent to the server or handed to CreateUnionPopup.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionIconPopup : BaseUnionIconPopup, IModal {

	public bool rpcsave;

	public static UnionIconPopup instance = null;
	protected override void Initialite() {
		base.Initialite();	
		instance = this;
		list.CellRenderName = "UnionIconRender";
	}

	/// <summary>
	/// The list is filled only here, so it stays empty until refresh is called. The default of true
	/// makes a pick save through the server.
	/// </summary>
	public void refresh(bool rpcsavet = true) {
		rpcsave = rpcsavet;
		titleTxt.text = Localization.Get("unionicontitle");
		tipTxt.text = string.Empty;

		List<SkillInfoData> iconSkills = new List<SkillInfoData>();
		foreach(SkillInfoData pro in StaticData.Instance.skillDictionnary.Values)
		{
			if(pro.position != 0)
				iconSkills.Add(pro);
		}
		list.setData(iconSkills);
	}
	
	protected override void ButtonClickHandler(GameObject go) {
		if(go == closeBN.gameObject) { 
			UIManager.Close(this);		
		}
	}
	
	protected override void Terminate() {
		instance = null;
		base.Terminate();
	}
}
