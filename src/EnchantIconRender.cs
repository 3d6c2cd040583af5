using UnityEngine;

/// <summary>
/// One stack of enchant material in EnchantUI's list (a UserStoreData): its icon ("icon"), whose
/// count shows how many are left once the queued ones are taken out. A tap queues one more into
/// EnchantUI.enchantList (an entry per item id whose num is the count queued), flies the icon to
/// the bar and redraws the bar and price; nothing is queued past the stack or a full equip.
/// </summary>
public class EnchantIconRender : UIZoomButton
{
	public UserStoreData storeData;
	private UIItemIcon icon;
	private UILabel numTxt;

	protected override void Initialite()
	{
		base.Initialite();
		icon = ObjectUtil.Find<UIItemIcon>("icon", transform);
		numTxt = ObjectUtil.Find<UILabel>("icon/Number", transform);
		UIEventListener.Get(gameObject).onClick = ButtonClickHandler;
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		storeData = data as UserStoreData;
		if (storeData == null)
			return;
		icon.SetIcon(storeData);
		UserStoreData queued = Queued();
		showLeft(queued == null ? 0 : queued.num);
	}

	UserStoreData Queued()
	{
		EnchantUI ui = EnchantUI.instance;
		return ui == null ? null : ui.enchantList.Find(a => a.id == storeData.id);
	}

	void showLeft(int queued)
	{
		numTxt.text = string.Empty + (storeData.num - queued);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		EnchantUI ui = EnchantUI.instance;
		if (ui == null || storeData == null || ui.currentEquip == null)
			return;
		if (ui.isFull)
		{
			ui.tipsLabel.text = Localization.Get("enchanttips04");
			return;
		}
		UserStoreData queued = Queued();
		if (queued == null)
		{
			queued = new UserStoreData();
			queued.id = storeData.id;
			ui.enchantList.Add(queued);
		}
		if (queued.num >= storeData.num)
			return;
		queued.num++;
		showLeft(queued.num);
		ui.FlyEffect(icon.gameObject, storeData);
		ui.refreshSlider();
	}
}
