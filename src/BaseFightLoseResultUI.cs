/*
 * Binds the widgets of a result screen: ok, replay and data buttons, two title sprites, two label
 * pairs under bg, and a set of section blocks. The sections cover summon skill, rune, talent,
 * level, star-up, rank-up, equipment and skill, and each is a Transform with its own labels or
 * icons. Initialite loads the prefab, finds each node by path and sends the three buttons to
 * ButtonClickHandler; no loop list is attached. OnCellDestroyed clears the references and then
 * calls the base.
 */
using UnityEngine;

public class BaseFightLoseResultUI : UIBase
{
	public UIZoomButton okBN;

	public UIEventListener okBNListener;

	public UIZoomButton replayBN;

	public UIEventListener replayBNListener;

	public UISprite titleSprite;

	/// <summary>
	/// This and the other section roots (runeBg, talentBg, levelBg, starupBg, rankupBg, equipBg,
	/// skillBg) are plain Transforms; their child labels and icons are found by paths beneath them.
	/// </summary>
	public Transform summonskillBg;

	public UILabel summonskillTxt;

	public UISprite summonskillIcont;

	public UIZoomButton dataBN;

	public UIEventListener dataBNListener;

	/// <summary>
	/// t1, tdesc1, t2 and tdesc2 are found under a bg node that has no field of its own.
	/// </summary>
	public UILabel t1;

	public UILabel tdesc1;

	public UISprite titleSprite2;

	public Transform runeBg;

	public UILabel runeTxt;

	public Transform talentBg;

	public UILabel talentTxt;

	public Transform levelBg;

	public UISprite userImg;

	public UILabel levelTxt;

	public UILabel t2;

	public UILabel tdesc2;

	public Transform starupBg;

	public UILabel staruptipTxt;

	public UILabel starupTxt;

	public Transform rankupBg;

	public UIHeroIcon heroIcon;

	public UIHeroIcon heroIcon2;

	public Transform equipBg;

	/// <summary>
	/// equipBg has no child fields bound here, unlike the other section roots.
	/// </summary>
	public Transform skillBg;

	/// <summary>
	/// A UITexture, while summonskillIcont is a UISprite.
	/// </summary>
	public UITexture skillIcont;

	public UILabel skillTxt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		// Find component
		Transform t = base.transform;
		// A non-null assetId overrides the default prefab; every lookup below is relative to t.
		this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/FightLoseResultUI" : assetId, t, true);
		this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", t);
		if (this.okBN != null)
		{
			this.okBNListener = UIEventListener.Get(this.okBN.gameObject);
			this.okBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.replayBN = ObjectUtil.Find<UIZoomButton>("replayBN", t);
		if (this.replayBN != null)
		{
			this.replayBNListener = UIEventListener.Get(this.replayBN.gameObject);
			this.replayBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		// The prefab node is TitleSprite, capitalised unlike the field.
		this.titleSprite = ObjectUtil.Find<UISprite>("TitleSprite", t);
		this.summonskillBg = ObjectUtil.Find<Transform>("summonskillBg", t);
		this.summonskillTxt = ObjectUtil.Find<UILabel>("summonskillBg/summonskillTxt", t);
		this.summonskillIcont = ObjectUtil.Find<UISprite>("summonskillBg/summonskillIcont", t);
		this.dataBN = ObjectUtil.Find<UIZoomButton>("dataBN", t);
		if (this.dataBN != null)
		{
			this.dataBNListener = UIEventListener.Get(this.dataBN.gameObject);
			this.dataBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
		}
		this.t1 = ObjectUtil.Find<UILabel>("bg/t1", t);
		this.tdesc1 = ObjectUtil.Find<UILabel>("bg/tdesc1", t);
		this.titleSprite2 = ObjectUtil.Find<UISprite>("TitleSprite2", t);
		this.runeBg = ObjectUtil.Find<Transform>("runeBg", t);
		this.runeTxt = ObjectUtil.Find<UILabel>("runeBg/runeTxt", t);
		this.talentBg = ObjectUtil.Find<Transform>("talentBg", t);
		this.talentTxt = ObjectUtil.Find<UILabel>("talentBg/talentTxt", t);
		this.levelBg = ObjectUtil.Find<Transform>("levelBg", t);
		// Nested two levels deep under levelBg/heroIcon; that heroIcon node is separate from the
		// heroIcon field under rankupBg.
		this.userImg = ObjectUtil.Find<UISprite>("levelBg/heroIcon/userImg", t);
		this.levelTxt = ObjectUtil.Find<UILabel>("levelBg/levelTxt", t);
		this.t2 = ObjectUtil.Find<UILabel>("bg/t2", t);
		this.tdesc2 = ObjectUtil.Find<UILabel>("bg/tdesc2", t);
		this.starupBg = ObjectUtil.Find<Transform>("starupBg", t);
		this.staruptipTxt = ObjectUtil.Find<UILabel>("starupBg/staruptipTxt", t);
		this.starupTxt = ObjectUtil.Find<UILabel>("starupBg/starupTxt", t);
		this.rankupBg = ObjectUtil.Find<Transform>("rankupBg", t);
		this.heroIcon = ObjectUtil.Find<UIHeroIcon>("rankupBg/heroIcon", t);
		this.heroIcon2 = ObjectUtil.Find<UIHeroIcon>("rankupBg/heroIcon2", t);
		this.equipBg = ObjectUtil.Find<Transform>("equipBg", t);
		this.skillBg = ObjectUtil.Find<Transform>("skillBg", t);
		// Found under skillBg/skillIcon, a node with no field of its own.
		this.skillIcont = ObjectUtil.Find<UITexture>("skillBg/skillIcon/skillIcont", t);
		this.skillTxt = ObjectUtil.Find<UILabel>("skillBg/skillTxt", t);
		// Base setup runs after every field has been assigned.
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		this.okBN = null;
		this.replayBN = null;
		this.titleSprite = null;
		this.summonskillBg = null;
		this.summonskillTxt = null;
		this.summonskillIcont = null;
		this.dataBN = null;
		this.t1 = null;
		this.tdesc1 = null;
		this.titleSprite2 = null;
		this.runeBg = null;
		this.runeTxt = null;
		this.talentBg = null;
		this.talentTxt = null;
		this.levelBg = null;
		this.userImg = null;
		this.levelTxt = null;
		this.t2 = null;
		this.tdesc2 = null;
		this.starupBg = null;
		this.staruptipTxt = null;
		this.starupTxt = null;
		this.rankupBg = null;
		this.heroIcon = null;
		this.heroIcon2 = null;
		this.equipBg = null;
		this.skillBg = null;
		this.skillIcont = null;
		this.skillTxt = null;
		base.OnCellDestroyed();
	}
}
