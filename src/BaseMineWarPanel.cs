/*
 * Loads the MineWarPanel prefab, or the one named by assetId, and binds the widgets under noneMask
 * to public fields by child path, along with the map and backbg at the top level. Found buttons,
 * zoom or plain, route clicks to the shared ButtonClickHandler. The two loop panels, list and
 * myList, each get their own cell prefab and both report to OnContentUpdate. Initialite assigns
 * every field before calling the base initializer. OnCellDestroyed clears the fields before the
 * base cleanup.
 */
using UnityEngine;

public class BaseMineWarPanel : UIBase
{
	public UIPanel noneMask;
	public UIZoomButton left;
	public UIEventListener leftListener;
	public UIZoomButton right;
	public UIEventListener rightListener;
	public Transform bg1;
	public UILoopDraggablePanel list;
	public Transform bg2;
	public UISprite redspt;
	public UILabel title;
	public Transform elite1;
	public UIZoomButton btnReturn;
	public UIEventListener btnReturnListener;
	public UIZoomButton findBN;
	public UIEventListener findBNListener;
	public Transform elite2;
	public Transform elite3;
	public UIButton selectTypeBN;
	public UIEventListener selectTypeBNListener;
	public UILabel selectbntip2;
	public UISprite typearrow;
	public Transform btntween;
	public UIGroup options;
	public TabRender btn1gcell0;
	public TabRender btn2gcell1;
	public TabRender btn3gcell2;
	public UIZoomButton addTimesBN;
	public UIEventListener addTimesBNListener;
	public Transform elite4;
	public UIZoomButton logBN;
	public UIEventListener logBNListener;
	public UILabel fightTimesLabel;
	public UIZoomButton myBN;
	public UIEventListener myBNListener;
	public Transform myContainer;
	public UILoopDraggablePanel myList;
	public UISprite mybg;
	public UIZoomButton helpBN;
	public UIEventListener helpBNListener;
	public UITexture map;
	public UISprite backbg;


	protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		Transform t = this.transform;

		// A set assetId overrides the default path. The lookups below search under t, so this call
		// comes first.
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/MineWarPanel", t, true);

		noneMask = ObjectUtil.Find<UIPanel>("noneMask", t);

		// left and right sit under separate arrow containers, but both end in the shared click
		// handler.
		left = ObjectUtil.Find<UIZoomButton>("noneMask/leftArrow/left", t);
		if (left != null)
		{
			leftListener = UIEventListener.Get(left.gameObject);
			leftListener.onClick = ButtonClickHandler;
		}

		right = ObjectUtil.Find<UIZoomButton>("noneMask/rightArrow/right", t);
		if (right != null)
		{
			rightListener = UIEventListener.Get(right.gameObject);
			rightListener.onClick = ButtonClickHandler;
		}

		bg1 = ObjectUtil.Find<Transform>("noneMask/top/bg1", t);

		list = ObjectUtil.Find<UILoopDraggablePanel>("noneMask/bottom/pageNums/List", t);
		// list is used without a null check, so the prefab must hold noneMask/bottom/pageNums/List
		// or Initialite throws here. Its cell prefab is set before OnContentUpdate is attached.
		list.PrefabPath = "Cell/MineWarPanel_List_Cell";
		list.onContentUpdate += OnContentUpdate;

		bg2 = ObjectUtil.Find<Transform>("noneMask/bottom/bg2", t);

		redspt = ObjectUtil.Find<UISprite>("noneMask/bottom/bg2/redspt", t);

		title = ObjectUtil.Find<UILabel>("noneMask/bottom/title", t);

		elite1 = ObjectUtil.Find<Transform>("noneMask/bottomLeft/elite1", t);

		btnReturn = ObjectUtil.Find<UIZoomButton>("noneMask/Sprite/btnReturn", t);
		if (btnReturn != null)
		{
			btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
			btnReturnListener.onClick = ButtonClickHandler;
		}

		findBN = ObjectUtil.Find<UIZoomButton>("noneMask/bottomRight/FindBN", t);
		if (findBN != null)
		{
			findBNListener = UIEventListener.Get(findBN.gameObject);
			findBNListener.onClick = ButtonClickHandler;
		}

		elite2 = ObjectUtil.Find<Transform>("noneMask/bottomRight/elite2", t);

		elite3 = ObjectUtil.Find<Transform>("noneMask/topLeft/elite3", t);

		// selectTypeBN is a plain UIButton rather than a UIZoomButton. It is wired to the same
		// handler in the same way.
		selectTypeBN = ObjectUtil.Find<UIButton>("noneMask/topLeft/selectTypeBN", t);
		if (selectTypeBN != null)
		{
			selectTypeBNListener = UIEventListener.Get(selectTypeBN.gameObject);
			selectTypeBNListener.onClick = ButtonClickHandler;
		}

		selectbntip2 = ObjectUtil.Find<UILabel>("noneMask/topLeft/selectTypeBN/selectbntip2", t);

		typearrow = ObjectUtil.Find<UISprite>("noneMask/topLeft/selectTypeBN/typearrow", t);

		btntween = ObjectUtil.Find<Transform>("noneMask/topLeft/btntween", t);

		// options is the UIGroup that holds the three TabRender cells btn1gcell0 to btn3gcell2.
		// Each cell is found on its own by its full path under options.
		options = ObjectUtil.Find<UIGroup>("noneMask/topLeft/btntween/options", t);

		btn1gcell0 = ObjectUtil.Find<TabRender>("noneMask/topLeft/btntween/options/btn1gcell0", t);

		btn2gcell1 = ObjectUtil.Find<TabRender>("noneMask/topLeft/btntween/options/btn2gcell1", t);

		btn3gcell2 = ObjectUtil.Find<TabRender>("noneMask/topLeft/btntween/options/btn3gcell2", t);

		addTimesBN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/AddTimesBN", t);
		if (addTimesBN != null)
		{
			addTimesBNListener = UIEventListener.Get(addTimesBN.gameObject);
			addTimesBNListener.onClick = ButtonClickHandler;
		}

		elite4 = ObjectUtil.Find<Transform>("noneMask/topRight/elite4", t);

		logBN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/LogBN", t);
		if (logBN != null)
		{
			logBNListener = UIEventListener.Get(logBN.gameObject);
			logBNListener.onClick = ButtonClickHandler;
		}

		fightTimesLabel = ObjectUtil.Find<UILabel>("noneMask/topRight/FightTimes/FightTimesLabel", t);

		myBN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/My/MyBN", t);
		if (myBN != null)
		{
			myBNListener = UIEventListener.Get(myBN.gameObject);
			myBNListener.onClick = ButtonClickHandler;
		}

		myContainer = ObjectUtil.Find<Transform>("noneMask/topRight/My/MyContainer", t);

		// myList has the same precondition as list: with no null check, the prefab must contain
		// it. Both panels share OnContentUpdate through +=, so that handler receives updates from
		// either list.
		myList = ObjectUtil.Find<UILoopDraggablePanel>("noneMask/topRight/My/MyContainer/MyList", t);
		myList.PrefabPath = "Cell/MineWarPanel_MyList_Cell";
		myList.onContentUpdate += OnContentUpdate;

		mybg = ObjectUtil.Find<UISprite>("noneMask/topRight/My/MyContainer/mybg", t);

		helpBN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/HelpBN", t);
		if (helpBN != null)
		{
			helpBNListener = UIEventListener.Get(helpBN.gameObject);
			helpBNListener.onClick = ButtonClickHandler;
		}

		// map and backbg are found at the top level of the prefab, outside noneMask.
		map = ObjectUtil.Find<UITexture>("map", t);

		backbg = ObjectUtil.Find<UISprite>("backbg", t);

		// The base initializer runs last, after all fields here are assigned.
		base.Initialite(buttonType, tips);

	}

	/// <summary>
	/// Drops the references found in Initialite, in declaration order, before the base cleanup.
	/// </summary>
	protected override void OnCellDestroyed()
	{
		noneMask = null;

		left = null;

		right = null;

		bg1 = null;

		list = null;

		bg2 = null;

		redspt = null;

		title = null;

		elite1 = null;

		btnReturn = null;

		findBN = null;

		elite2 = null;

		elite3 = null;

		selectTypeBN = null;

		selectbntip2 = null;

		typearrow = null;

		btntween = null;

		options = null;

		btn1gcell0 = null;

		btn2gcell1 = null;

		btn3gcell2 = null;

		addTimesBN = null;

		elite4 = null;

		logBN = null;

		fightTimesLabel = null;

		myBN = null;

		myContainer = null;

		myList = null;

		mybg = null;

		helpBN = null;

		map = null;

		backbg = null;

		base.OnCellDestroyed();
	}
}
