/*
 * Loads the leaderboard prefab and binds the title, two looping lists, the player's own rank
 * block, the union block, an empty-state label and a return button. catalogList and detailList
 * each use their own cell prefab, and both report content changes to the same OnContentUpdate. The
 * return button's clicks go to ButtonClickHandler. OnCellDestroyed clears all widget fields before
 * the base teardown.
 */
using UnityEngine;

public class BaseLeaderboardUI : UIBase
{
	public UILabel titleTxt;
	/// <summary>
	/// catalogList sits in the left group and detailList in the right group. Each needs its node
	/// present, since neither is null-checked before use.
	/// </summary>
	public UILoopDraggablePanel catalogList;
	public Transform selfLeft;
	public UILabel rankLabel;
	/// <summary>
	/// The field and node are spelled comapreLabel and ComapreLabel; a lookup by a differently
	/// spelled name would not find this node.
	/// </summary>
	public UILabel comapreLabel;
	/// <summary>
	/// rankUp and rankDown are separate sprites beside rankNum under SelfLeft.
	/// </summary>
	public UISprite rankUp;
	public UISprite rankDown;
	public UILabel rankNum;
	public Transform selfRight;
	/// <summary>
	/// The player's own entry is bound as a UIHeroItem component rather than a plain widget.
	/// </summary>
	public UIHeroItem mySelfBundle;
	public Transform unionBundle;
	public UITexture unionIcon;
	public UISprite unionClass;
	public UILoopDraggablePanel detailList;
	public UILabel nullLabel;
	public UIZoomButton btnReturn;
	public UIEventListener btnReturnListener;

	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		LoadUIPrefab (assetId ?? "UI/UIPrefabs/LeaderboardUI", root, true);

		titleTxt = ObjectUtil.Find<UILabel> ("TitleGroup/titleTxt", root);

		// The path goes through LiftGroup, spelled as it stands in the prefab; changing the
		// spelling here would break the lookup.
		catalogList = ObjectUtil.Find<UILoopDraggablePanel> ("MainGroup/LiftGroup/CatalogList", root);
		catalogList.PrefabPath = "Cell/LeaderboardUI_CatalogList_Cell";
		// Both lists add the same OnContentUpdate. That handler therefore receives updates from
		// either list and must tell them apart itself.
		catalogList.onContentUpdate += OnContentUpdate;

		selfLeft = ObjectUtil.Find<Transform> ("MainGroup/SelfGroup/SelfLeft", root);

		rankLabel = ObjectUtil.Find<UILabel> ("MainGroup/SelfGroup/SelfLeft/RankLabel", root);

		comapreLabel = ObjectUtil.Find<UILabel> ("MainGroup/SelfGroup/SelfLeft/ComapreLabel", root);

		rankUp = ObjectUtil.Find<UISprite> ("MainGroup/SelfGroup/SelfLeft/RankUp", root);

		rankDown = ObjectUtil.Find<UISprite> ("MainGroup/SelfGroup/SelfLeft/RankDown", root);

		rankNum = ObjectUtil.Find<UILabel> ("MainGroup/SelfGroup/SelfLeft/RankNum", root);

		selfRight = ObjectUtil.Find<Transform> ("MainGroup/SelfGroup/SelfRight", root);

		// The SelfRight nodes nest as SelfRight, then MySelfBundle or UnionBundle, with UnionIcon
		// and UnionClass inside UnionBundle.
		mySelfBundle = ObjectUtil.Find<UIHeroItem> ("MainGroup/SelfGroup/SelfRight/MySelfBundle", root);

		unionBundle = ObjectUtil.Find<Transform> ("MainGroup/SelfGroup/SelfRight/UnionBundle", root);

		unionIcon = ObjectUtil.Find<UITexture> ("MainGroup/SelfGroup/SelfRight/UnionBundle/UnionIcon", root);

		unionClass = ObjectUtil.Find<UISprite> ("MainGroup/SelfGroup/SelfRight/UnionBundle/UnionClass", root);

		detailList = ObjectUtil.Find<UILoopDraggablePanel> ("MainGroup/RightGroup/DetailList", root);
		detailList.PrefabPath = "Cell/LeaderboardUI_DetailList_Cell";
		detailList.onContentUpdate += OnContentUpdate;

		// nullLabel sits directly under MainGroup, outside both list groups.
		nullLabel = ObjectUtil.Find<UILabel> ("MainGroup/NullLabel", root);

		// The return button is found under a node named Sprite.
		btnReturn = ObjectUtil.Find<UIZoomButton> ("Sprite/btnReturn", root);
		if (btnReturn != null) {
			btnReturnListener = UIEventListener.Get (btnReturn.gameObject);

			btnReturnListener.onClick = ButtonClickHandler;
		}
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// Clears every widget reference; btnReturnListener keeps its value.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		titleTxt = null;
		catalogList = null;
		selfLeft = null;
		rankLabel = null;
		comapreLabel = null;
		rankUp = null;
		rankDown = null;
		rankNum = null;
		selfRight = null;
		mySelfBundle = null;
		unionBundle = null;
		unionIcon = null;
		unionClass = null;
		detailList = null;
		nullLabel = null;
		btnReturn = null;
		base.OnCellDestroyed ();
	}
}
