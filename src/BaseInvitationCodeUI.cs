/*
 * Loads the invitation-code prefab under this object, falling back to a fixed path when assetId is
 * null. It then looks up the labels and buttons by path into public fields. Each button that is
 * found sends its clicks to the inherited ButtonClickHandler. OnCellDestroyed later drops the
 * component references before the base cleanup runs.
 */
using UnityEngine;

public class BaseInvitationCodeUI : UIBase
{
	public UIZoomButton closeBtn;
	public UIEventListener closeBtnListener;
	public UILabel title1;
	public UIZoomButton action1;
	public UIEventListener action1Listener;
	public UILabel inputTxt1;
	public UIZoomButton action2;
	public UIEventListener action2Listener;
	public UILabel inputTxt2;
	public UILabel title2;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		// The ?? replaces only a null assetId, so any assetId that is set is loaded instead of the
		// default prefab.
		LoadUIPrefab (assetId ?? "UI/UIPrefabs/InvitationCodeUI", root, true);

		closeBtn = ObjectUtil.Find<UIZoomButton> ("content/CloseBtn", root);
		// A missing node skips the wiring and leaves the listener field null. The = replaces any
		// click handler already on the listener rather than adding a second one.
		if (closeBtn != null) {
			closeBtnListener = UIEventListener.Get (closeBtn.gameObject);

			closeBtnListener.onClick = ButtonClickHandler;
		}

		title1 = ObjectUtil.Find<UILabel> ("content/title1", root);

		action1 = ObjectUtil.Find<UIZoomButton> ("content/action1", root);
		if (action1 != null) {
			action1Listener = UIEventListener.Get (action1.gameObject);

			action1Listener.onClick = ButtonClickHandler;
		}

		// This label sits one level deeper, under InputItem1, while inputTxt2 is found directly
		// under content.
		inputTxt1 = ObjectUtil.Find<UILabel> ("content/InputItem1/inputTxt1", root);

		action2 = ObjectUtil.Find<UIZoomButton> ("content/action2", root);
		if (action2 != null) {
			action2Listener = UIEventListener.Get (action2.gameObject);

			action2Listener.onClick = ButtonClickHandler;
		}

		inputTxt2 = ObjectUtil.Find<UILabel> ("content/inputTxt2", root);

		title2 = ObjectUtil.Find<UILabel> ("content/title2", root);
		// The base initialisation runs last, so every field is already assigned or null by the
		// time it starts.
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// Only the component fields are cleared here; the listener fields keep their values.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		closeBtn = null;
		title1 = null;
		action1 = null;
		inputTxt1 = null;
		action2 = null;
		inputTxt2 = null;
		title2 = null;
		base.OnCellDestroyed ();
	}
}
