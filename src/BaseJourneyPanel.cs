/*
 * Loads the journey panel prefab, or the prefab named by assetId when it is set. It then resolves
 * the scroll panel and the header widgets under Container/noneMask into fields. The rule, award
 * and reset buttons each send their clicks to the inherited ButtonClickHandler when their node
 * exists. OnCellDestroyed nulls these references before deferring to the base.
 */
using UnityEngine;

public class BaseJourneyPanel : UIBase
{
	public UIPanel scrollPanel;
	public UILabel titleTxt;
	public Transform elite;
	public UIZoomButton ruleBN;
	public UIEventListener ruleBNListener;
	public UIZoomButton awardBN;
	public UIEventListener awardBNListener;
	public UIZoomButton resetBN;
	public UIEventListener resetBNListener;
	public UILabel numTxt;
	public UITooltip tooltip;

	/// <summary>
	/// Lookups return their results into public fields, so other code reading these fields must
	/// wait until this method has run.
	/// </summary>
	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/JourneyPanel", root, true);

		scrollPanel = ObjectUtil.Find<UIPanel> ("Container/scrollPanel", root);

		titleTxt = ObjectUtil.Find<UILabel> ("Container/noneMask/titleTxt", root);

		// elite is held as a plain Transform with no widget type, so only its transform, such as
		// position or active state, is reachable through this field.
		elite = ObjectUtil.Find<Transform> ("Container/noneMask/elite", root);

		ruleBN = ObjectUtil.Find<UIZoomButton> ("Container/noneMask/ruleBN", root);
		// The three buttons follow the same pattern: if the node is absent, its listener stays
		// null and clicks on it are not handled.
		if (ruleBN != null) {
			ruleBNListener = UIEventListener.Get (ruleBN.gameObject);

			ruleBNListener.onClick = ButtonClickHandler;
		}

		awardBN = ObjectUtil.Find<UIZoomButton> ("Container/noneMask/awardBN", root);
		if (awardBN != null) {
			awardBNListener = UIEventListener.Get (awardBN.gameObject);

			awardBNListener.onClick = ButtonClickHandler;
		}

		resetBN = ObjectUtil.Find<UIZoomButton> ("Container/noneMask/resetBN", root);
		if (resetBN != null) {
			resetBNListener = UIEventListener.Get (resetBN.gameObject);

			resetBNListener.onClick = ButtonClickHandler;
		}

		numTxt = ObjectUtil.Find<UILabel> ("Container/noneMask/numTxt", root);

		// The tooltip node is named with a capital T, unlike the field.
		tooltip = ObjectUtil.Find<UITooltip> ("Container/noneMask/Tooltip", root);
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// The listener fields are not reset here; only the widget references are set to null.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		scrollPanel = null;
		titleTxt = null;
		elite = null;
		ruleBN = null;
		awardBN = null;
		resetBN = null;
		numTxt = null;
		tooltip = null;
		base.OnCellDestroyed ();
	}
}
