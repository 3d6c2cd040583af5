using UnityEngine;
using Xunit;

/// <summary>
/// How every screen comes up: UIManager opens it, its Base view loads the layout and binds each
/// widget by path through ObjectUtil, and its buttons reach its click handler.
/// </summary>
[Collection("engine")]
public class ScreenTests
{
	[Fact]
	public void AScreenBindsItsWidgetsByPathAndItsButtonsWork()
	{
		TestGame.Scene();
		RulePopup popup = UIManager.Open<RulePopup>();
		popup.setText("Arena", "Win three times.");

		Transform root = popup.transform;
		Assert.Same(root.Find("scrollPanel/descTxt").GetComponent<UILabel>(), popup.descTxt);
		Assert.Equal("Win three times.", ObjectUtil.Find<UILabel>("scrollPanel/descTxt", root).text);
		Assert.Same(popup.closeBN.gameObject, ObjectUtil.Find("closeBN", popup.gameObject));
		Assert.Same(root.Find("titleTxt"), ObjectUtil.Find("titleTxt", root));
		Assert.Null(ObjectUtil.Find<UILabel>("scrollPanel/missing", root));
		Assert.Null(ObjectUtil.Find<UISprite>("titleTxt", root));

		Assert.True(UICamera.Click(popup.closeBN.gameObject));
		Assert.False(UIManager.Exist<RulePopup>());
	}
}
