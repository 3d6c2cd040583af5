using UnityEngine;

/// <summary>
/// One reward (an ItemData): its icon ("ItemIcon") and its name with the count ("awardTxt").
/// </summary>
public class AwardRender : UITemplate
{
	public UILabel awardTxt;
	private UIItemIcon icon;

	protected override void Initialite()
	{
		base.Initialite();
		icon = ObjectUtil.Find<UIItemIcon>("ItemIcon", transform);
		awardTxt = ObjectUtil.Find<UILabel>("awardTxt", transform);
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		ItemData item = data as ItemData;
		if (item == null)
			return;
		icon.SetIcon(item);
		awardTxt.text = item.getColorName() + "x" + item.itemNum;
	}
}
