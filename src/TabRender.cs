using UnityEngine;

/// <summary>
/// A tab button: "label" shows while the tab is not selected, "selectLabel" while it is (UIGroup
/// and the screens set selected).
/// </summary>
public class TabRender : UITemplate
{
	public UILabel label;
	public UILabel selectLabel;

	protected override void Initialite()
	{
		base.Initialite();
		label = ObjectUtil.Find<UILabel>("label", transform);
		selectLabel = ObjectUtil.Find<UILabel>("selectLabel", transform);
		OnSelectChange(selected);
	}

	public void SetText(string text)
	{
		label.text = text;
		selectLabel.text = text;
	}

	protected override void OnSelectChange(bool selected)
	{
		base.OnSelectChange(selected);
		label.gameObject.SetActive(!selected);
		selectLabel.gameObject.SetActive(selected);
	}
}
