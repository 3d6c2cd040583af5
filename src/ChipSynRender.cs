/*
 * List cell for the chip synthesis list. It shows a stored item's icon and marks it with canSpt
 * once the owned count reaches the materialNum of the item's formation entry. On click it hands
 * its item to ChipSynthesisPanel.Instance.showSelect.
 */
using UnityEngine;

public class ChipSynRender : UIZoomButton
{
	UIItemIcon Icon;
	UISprite canSpt;
	UIEventListener goListener;
	UserStoreData item;
	protected override void Initialite()
	{
		base.Initialite();
		Transform goTransform = transform;
		Icon = ObjectUtil.Find<UIItemIcon>("Icon",goTransform).GetComponent<UIItemIcon>();
		canSpt = ObjectUtil.Find<UISprite>("canSpt",goTransform).GetComponent<UISprite>();
		
		goListener = UIEventListener.Get(gameObject);
		goListener.onClick = ButtonClickHandler;
	}
	
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		ChipSynthesisPanel.Instance.showSelect(item);
	}
	protected override void OnDataChange(object pro)
	{
		item = pro as UserStoreData;
		if(item!=null){
			// Hidden first so that a cell whose item has no formation entry shows no marker.
			canSpt.gameObject.SetActive(false);
			Icon.SetIcon (item);
			EquipFormationInfoData efid=item.getItemInfo().getSysInfoBymId();
			if(efid!=null)
				canSpt.gameObject.SetActive(item.num>=efid.materialNum);
		}
	}
}
