/*
 * Loads the scene prefab and binds map elements, a start countdown, a looping list and a pop-up
 * menu into public fields. The map part holds six tower transforms, two crystal transforms, and
 * three sprite sets, d_, m_ and u_, each numbered 1 to 9. The return button and the three menu
 * buttons send their clicks to ButtonClickHandler. List content updates go to OnContentUpdate.
 * OnCellDestroyed nulls every widget field before the base teardown runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseKaelSceneUI : UIBase
{
	/// <summary>
	/// Towers are declared in the order 1, 4, 2, 5, 3, 6, and Initialite looks them up in that same
	/// order. Each one is found by its own path, so the order does not change which node a field
	/// receives.
	/// </summary>
	public Transform tower1;
	public Transform tower4;
	public Transform tower2;
	public Transform tower5;
	public Transform tower3;
	public Transform tower6;
	/// <summary>
	/// The node names are KaelCrystal1 and KaelCrystal2, with a capital K, while the fields start
	/// in lower case.
	/// </summary>
	public Transform kaelCrystal1;
	public Transform kaelCrystal2;
	/// <summary>
	/// Each d_, m_ and u_ sprite maps to the map child of the same name. Indices 4 and 6 are
	/// declared and looked up after the rest, which changes only the order of the lookups, not
	/// their results.
	/// </summary>
	public UISprite d_1;
	public UISprite d_2;
	public UISprite d_3;
	public UISprite d_5;
	public UISprite d_7;
	public UISprite d_8;
	public UISprite d_9;
	public UISprite m_1;
	public UISprite m_2;
	public UISprite m_3;
	public UISprite m_5;
	public UISprite m_7;
	public UISprite m_8;
	public UISprite m_9;
	public UISprite u_1;
	public UISprite u_2;
	public UISprite u_3;
	public UISprite u_5;
	public UISprite u_7;
	public UISprite u_8;
	public UISprite u_9;
	public UISprite d_4;
	public UISprite d_6;
	public UISprite m_4;
	public UISprite m_6;
	public UISprite u_4;
	public UISprite u_6;
	public UIZoomButton btnReturn;
	public UIEventListener btnReturnListener;
	/// <summary>
	/// startCDTime is a UIPanel that parents both mask and startCDTimeLabel. Their paths therefore
	/// start with startCDTime/.
	/// </summary>
	public UIPanel startCDTime;
	public UISprite mask;
	public UILabel startCDTimeLabel;
	public UIEventListener testBtnListener;
	public UILoopDraggablePanel list;
	/// <summary>
	/// menuMask parents menu, which in turn holds the three menu buttons. This hierarchy is
	/// reflected in their paths.
	/// </summary>
	public UIPanel menuMask;
	public Transform menu;
	public UIZoomButton upBtn;
	public UIEventListener upBtnListener;
	public UIZoomButton middleBtn;
	public UIEventListener middleBtnListener;
	public UIZoomButton bottomBtn;
	public UIEventListener bottomBtnListener;

	/// <summary>
	/// Fields that are not found are left null, except list, which is dereferenced right away.
	/// </summary>
	protected override void Initialite (HomeButtonType buttonType, string tips = null)
	{
		Transform root = transform;

		// A set assetId overrides the default KaelSceneUI prefab path; a null one falls back to
		// it.
		LoadUIPrefab (assetId ?? "UI/UIPrefabs/KaelSceneUI", root, true);

		tower1 = ObjectUtil.Find<Transform> ("map/tower1", root);

		tower4 = ObjectUtil.Find<Transform> ("map/tower4", root);

		tower2 = ObjectUtil.Find<Transform> ("map/tower2", root);

		tower5 = ObjectUtil.Find<Transform> ("map/tower5", root);

		tower3 = ObjectUtil.Find<Transform> ("map/tower3", root);

		tower6 = ObjectUtil.Find<Transform> ("map/tower6", root);

		kaelCrystal1 = ObjectUtil.Find<Transform> ("map/KaelCrystal1", root);

		kaelCrystal2 = ObjectUtil.Find<Transform> ("map/KaelCrystal2", root);

		d_1 = ObjectUtil.Find<UISprite> ("map/d_1", root);

		d_2 = ObjectUtil.Find<UISprite> ("map/d_2", root);

		d_3 = ObjectUtil.Find<UISprite> ("map/d_3", root);

		d_5 = ObjectUtil.Find<UISprite> ("map/d_5", root);

		d_7 = ObjectUtil.Find<UISprite> ("map/d_7", root);

		d_8 = ObjectUtil.Find<UISprite> ("map/d_8", root);

		d_9 = ObjectUtil.Find<UISprite> ("map/d_9", root);

		m_1 = ObjectUtil.Find<UISprite> ("map/m_1", root);

		m_2 = ObjectUtil.Find<UISprite> ("map/m_2", root);

		m_3 = ObjectUtil.Find<UISprite> ("map/m_3", root);

		m_5 = ObjectUtil.Find<UISprite> ("map/m_5", root);

		m_7 = ObjectUtil.Find<UISprite> ("map/m_7", root);

		m_8 = ObjectUtil.Find<UISprite> ("map/m_8", root);

		m_9 = ObjectUtil.Find<UISprite> ("map/m_9", root);

		u_1 = ObjectUtil.Find<UISprite> ("map/u_1", root);

		u_2 = ObjectUtil.Find<UISprite> ("map/u_2", root);

		u_3 = ObjectUtil.Find<UISprite> ("map/u_3", root);

		u_5 = ObjectUtil.Find<UISprite> ("map/u_5", root);

		u_7 = ObjectUtil.Find<UISprite> ("map/u_7", root);

		u_8 = ObjectUtil.Find<UISprite> ("map/u_8", root);

		u_9 = ObjectUtil.Find<UISprite> ("map/u_9", root);

		d_4 = ObjectUtil.Find<UISprite> ("map/d_4", root);

		d_6 = ObjectUtil.Find<UISprite> ("map/d_6", root);

		m_4 = ObjectUtil.Find<UISprite> ("map/m_4", root);

		m_6 = ObjectUtil.Find<UISprite> ("map/m_6", root);

		u_4 = ObjectUtil.Find<UISprite> ("map/u_4", root);

		u_6 = ObjectUtil.Find<UISprite> ("map/u_6", root);

		// The button lives under a returnBtn container node, so the path nests one level deeper
		// than the field name suggests.
		btnReturn = ObjectUtil.Find<UIZoomButton> ("returnBtn/btnReturn", root);
		if (btnReturn != null) {
			btnReturnListener = UIEventListener.Get (btnReturn.gameObject);

			btnReturnListener.onClick = ButtonClickHandler;
		}

		startCDTime = ObjectUtil.Find<UIPanel> ("startCDTime", root);

		mask = ObjectUtil.Find<UISprite> ("startCDTime/mask", root);

		startCDTimeLabel = ObjectUtil.Find<UILabel> ("startCDTime/startCDTimeLabel", root);

		// The list is found under ListContainer and used without a null check, so that node must
		// exist in the prefab. Its cells come from KaelSceneUI_List_Cell, and += appends
		// OnContentUpdate to the list's update callbacks.
		list = ObjectUtil.Find<UILoopDraggablePanel> ("ListContainer/List", root);
		list.PrefabPath = "Cell/KaelSceneUI_List_Cell";
		list.onContentUpdate += OnContentUpdate;

		menuMask = ObjectUtil.Find<UIPanel> ("MenuMask", root);

		menu = ObjectUtil.Find<Transform> ("MenuMask/menu", root);

		// upBtn, middleBtn and bottomBtn each register only when found, and all three share
		// ButtonClickHandler.
		upBtn = ObjectUtil.Find<UIZoomButton> ("MenuMask/menu/upBtn", root);
		if (upBtn != null) {
			upBtnListener = UIEventListener.Get (upBtn.gameObject);

			upBtnListener.onClick = ButtonClickHandler;
		}

		middleBtn = ObjectUtil.Find<UIZoomButton> ("MenuMask/menu/middleBtn", root);
		if (middleBtn != null) {
			middleBtnListener = UIEventListener.Get (middleBtn.gameObject);

			middleBtnListener.onClick = ButtonClickHandler;
		}

		bottomBtn = ObjectUtil.Find<UIZoomButton> ("MenuMask/menu/bottomBtn", root);
		if (bottomBtn != null) {
			bottomBtnListener = UIEventListener.Get (bottomBtn.gameObject);

			bottomBtnListener.onClick = ButtonClickHandler;
		}
		// The base initialisation runs after every lookup and subscription in this method.
		base.Initialite (buttonType, tips);
	}

	/// <summary>
	/// Every widget field is nulled, but the listener fields, including testBtnListener, are not.
	/// </summary>
	protected override void OnCellDestroyed ()
	{
		tower1 = null;
		tower4 = null;
		tower2 = null;
		tower5 = null;
		tower3 = null;
		tower6 = null;
		kaelCrystal1 = null;
		kaelCrystal2 = null;
		d_1 = null;
		d_2 = null;
		d_3 = null;
		d_5 = null;
		d_7 = null;
		d_8 = null;
		d_9 = null;
		m_1 = null;
		m_2 = null;
		m_3 = null;
		m_5 = null;
		m_7 = null;
		m_8 = null;
		m_9 = null;
		u_1 = null;
		u_2 = null;
		u_3 = null;
		u_5 = null;
		u_7 = null;
		u_8 = null;
		u_9 = null;
		d_4 = null;
		d_6 = null;
		m_4 = null;
		m_6 = null;
		u_4 = null;
		u_6 = null;
		btnReturn = null;
		startCDTime = null;
		mask = null;
		startCDTimeLabel = null;
		list = null;
		menuMask = null;
		menu = null;
		upBtn = null;
		middleBtn = null;
		bottomBtn = null;
		base.OnCellDestroyed ();
	}
}
