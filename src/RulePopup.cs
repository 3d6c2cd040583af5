using UnityEngine;

/// <summary>
/// A rule text: its opener gives the title and the body; the button closes it.
/// </summary>
public class RulePopup : BaseRulePopup, IModal
{
	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.SHOW);
	}

	public void setText(string title, string desc)
	{
		titleTxt.text = title;
		descTxt.text = desc;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
	}
}
