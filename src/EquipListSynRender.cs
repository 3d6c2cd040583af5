/*
 * List cell showing one equipment entry for EquipSynthesisPopup. It displays the equipment icon,
 * shows selectSpt when the entry's id equals the popup's curId, and on click asks the popup, if it
 * is open, to show that equipment through refreshSynPanel.
 */
using UnityEngine;

public class EquipListSynRender : UIZoomButton
{
	UIItemIcon equipIcon;
	UISprite selectSpt;
	EquipInfoData info;
	UIEventListener goListener;
	
	protected override void Initialite()
	{
		base.Initialite();
		Transform goTransform = transform;
		equipIcon = ObjectUtil.Find<UIItemIcon>("equipIcon",goTransform).GetComponent<UIItemIcon>();
		selectSpt = ObjectUtil.Find<UISprite>("selectSpt",goTransform).GetComponent<UISprite>();
		
		goListener = UIEventListener.Get(gameObject);
		goListener.onClick = ButtonClickHandler;
	}
	
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if(EquipSynthesisPopup.instance)
			EquipSynthesisPopup.instance.refreshSynPanel(info);
	}
	protected override void OnDataChange(object pro)
	{
		info = pro as EquipInfoData;
		// The marker is recomputed on every data change, so a recycled cell drops a stale
		// highlight.
		selectSpt.gameObject.SetActive (info.id == EquipSynthesisPopup.instance.curId);
		equipIcon.SetIcon(info);
	}

	protected override void OnCellDestroyed()
	{
		equipIcon = null;
		selectSpt = null;
		base.OnCellDestroyed ();
	}
}
