/*
 * Renders one drop-reward cell in the boss popup's list by turning its ChallengeDropInfoData into
 * an item icon.
 */
using UnityEngine;

public class UnionWarBossRender : UITemplate
{
	UIItemIcon ItemIcon;
	ItemData info;
	
	protected override void Initialite ()
	{
		base.Initialite ();
		Transform parent = base.transform;
		ItemIcon = ObjectUtil.Find<UIItemIcon> ("ItemIcon", parent).GetComponent<UIItemIcon> ();
	}
	
	protected override void OnDataChange (object data)
	{
		base.OnDataChange (data);
		ChallengeDropInfoData challenge = data as ChallengeDropInfoData;
		info = challenge.GetItemData ();
		ItemIcon.SetIcon (info);
	}
	
	void OnPress( bool v)
	{
		showTooltip (v);
	}
	
	void showTooltip( bool v)
	{
		if (UnionWarBossPopup.instance)
		{
			// The returned tooltip is stored back on the open boss popup and passed in again, so
			// cells share it. With no popup open, presses do nothing.
			UnionWarBossPopup.instance.itemToolTip = ItemToolTip.Begin (v, UnionWarBossPopup.instance.transform, UnionWarBossPopup.instance.itemToolTip, info);
		}
	}

}
