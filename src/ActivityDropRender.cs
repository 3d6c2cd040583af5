using UnityEngine;

/// <summary>
/// One dropped item in PopActivityDropUI's list (an ItemData): its icon ("icon", which shows the
/// count) and its colored name ("nameTxt"); pressing it shows the item's tooltip on the popup.
/// </summary>
public class ActivityDropRender : UITemplate
{
	private UIItemIcon icon;
	private UILabel nameTxt;
	private ItemData item;

	protected override void Initialite()
	{
		base.Initialite();
		icon = ObjectUtil.Find<UIItemIcon>("icon", transform);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", transform);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		item = data as ItemData;
		if (item == null)
			return;
		icon.SetIcon(item);
		nameTxt.text = item.getColorName();
	}

	void OnPress(bool pressed)
	{
		PopActivityDropUI ui = PopActivityDropUI.Instance;
		if (ui != null && item != null)
			ui.itemToolTip = ItemToolTip.Begin(pressed, ui.transform, ui.itemToolTip, item);
	}
}
