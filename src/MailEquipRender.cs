/*
 * Shows one reward item with its count in the mail's equip grid, and shows the shared item tooltip
 * while the item is pressed.
 */
using UnityEngine;

public class MailEquipRender : UITemplate
{
	public UIItemIcon item;
	ItemData info;
	public UILabel numberLabel;
	protected override void Initialite()
	{
		base.Initialite();


		Transform form = base.transform;

		item = ObjectUtil.Find<UIItemIcon>("item", form).GetComponent<UIItemIcon>();
		numberLabel = ObjectUtil.Find<UILabel>("item/numberLabel", form).GetComponent<UILabel>();
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);

		info = data as ItemData;
		if (info == null)
			return;

		item.SetIcon(info);

		// A count of 1 or less leaves the label blank.
		if (info.itemNum > 1)
		{
			numberLabel.text = string.Empty + info.itemNum;
		}
		else
		{
			numberLabel.text = string.Empty;
		}
	}

	private void OnPress(bool v)
	{
		showTooltip(v);
	}

	private void showTooltip(bool v)
	{
		// The tooltip is kept on the open detail popup, so all cells reuse one instance. When no
		// popup is open, nothing is shown.
		if (MailDetailPopup.instance)
		{
			MailDetailPopup.instance.itemToolTip = ItemToolTip.Begin(v, MailDetailPopup.instance.transform, MailDetailPopup.instance.itemToolTip, info);
		}
	}
}
