using UnityEngine;

/// <summary>
/// One equipment slot of the enchanted hero (an EquipPositonData): the slot's equipment in
/// "equipIcon", grayed while the hero does not wear it. The selected slot is EnchantUI's heroEquip.
/// </summary>
public class EnchantEquipRender : UITemplate
{
	public UIItemIcon equipIcon;

	protected override void Initialite()
	{
		base.Initialite();
		equipIcon = ObjectUtil.Find<UIItemIcon>("equipIcon", transform);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		EquipPositonData slot = data as EquipPositonData;
		OnSelectChange(selected);
		if (slot == null || slot.equipinfo == null)
		{
			equipIcon.gameObject.SetActive(false);
			return;
		}
		equipIcon.gameObject.SetActive(true);
		equipIcon.SetIcon(slot.equipinfo);
		Function.SetGray(equipIcon.gameObject, slot.getUserEquip() == null);
	}

	protected override void OnSelectChange(bool selected)
	{
		if (selected && EnchantUI.instance != null)
			EnchantUI.instance.heroEquip = data as EquipPositonData;
	}
}
