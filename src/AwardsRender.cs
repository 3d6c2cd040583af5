using UnityEngine;

/// <summary>
/// One item MagicFindUI's fights can drop (an ItemData), in its icon ("icon"); pressing it shows
/// the item's tooltip as the screen's milestone icons do.
/// </summary>
public class AwardsRender : UITemplate
{
	private UIItemIcon icon;
	private ItemData item;

	protected override void Initialite()
	{
		base.Initialite();
		icon = ObjectUtil.Find<UIItemIcon>("icon", transform);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		item = data as ItemData;
		if (item != null)
			icon.SetIcon(item);
	}

	void OnPress(bool pressed)
	{
		MagicFindUI ui = MagicFindUI.instance;
		if (ui != null && item != null)
			ui.awardToolTip = ItemToolTip.Begin(pressed, ui.transform, ui.awardToolTip, item);
	}
}
