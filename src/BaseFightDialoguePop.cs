/*
 * Loads a dialogue prefab and binds an actor loader plus a tip background with two labels under
 * it. It has no buttons, and OnCellDestroyed clears the four references before the base cleanup.
 */
using UnityEngine;

public class BaseFightDialoguePop : UIBase
{
	public UIActorLoader npc;

	public Transform tipBg;

	public UILabel npcLabel;

	public UILabel nameTxt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/FightDialoguePop" : assetId, t, true);
		this.npc = ObjectUtil.Find<UIActorLoader>("npc", t);
		// tipBg, npcLabel and nameTxt all live under GameObject/tipBg.
		this.tipBg = ObjectUtil.Find<Transform>("GameObject/tipBg", t);
		this.npcLabel = ObjectUtil.Find<UILabel>("GameObject/tipBg/NpcLabel", t);
		this.nameTxt = ObjectUtil.Find<UILabel>("GameObject/tipBg/nameTxt", t);
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		this.npc = null;
		this.tipBg = null;
		this.npcLabel = null;
		this.nameTxt = null;
		base.OnCellDestroyed();
	}
}
