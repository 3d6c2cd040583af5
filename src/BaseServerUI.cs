/// <summary>
/// Binds a server selection screen from its prefab. It has three title labels, a loop list of
/// servers, a plain panel with a grid inside it, and two clickable boxes for the last and the new
/// server. Initialite sets the server list's cell prefab and content callback and wires both boxes
/// to ButtonClickHandler. OnCellDestroyed clears the fields before the base cleanup.
/// </summary>
public class BaseServerUI : UIBase {
	public UILabel title1;
	public UILabel title2;
	public UILabel title3;
	public UILoopDraggablePanel serverList;
	public UIPanel list;
	public UIGrid grid;
	public UIZoomButton lastServerBox;
	public UIEventListener lastServerBoxListener;
	public UIZoomButton newServerBox;
	public UIEventListener newServerBoxListener;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/ServerUI"), cacheTransform, true);
		title1 = ObjectUtil.Find<UILabel>("title1", cacheTransform);
		title2 = ObjectUtil.Find<UILabel>("title2", cacheTransform);
		title3 = ObjectUtil.Find<UILabel>("title3", cacheTransform);
		// Unlike the two boxes, serverList is used with no null check, so the prefab has to
		// contain this path.
		serverList = ObjectUtil.Find<UILoopDraggablePanel>("serverList", cacheTransform);
			serverList.PrefabPath = "Cell/ServerUI_ServerList_Cell";
			serverList.onContentUpdate += OnContentUpdate;
		// list is a UIPanel at List, separate from serverList; grid is found as its child.
		list = ObjectUtil.Find<UIPanel>("List", cacheTransform);
			grid = ObjectUtil.Find<UIGrid>("List/grid", cacheTransform);
		lastServerBox = ObjectUtil.Find<UIZoomButton>("lastServerBox", cacheTransform);
		if (lastServerBox != null)
		{
			lastServerBoxListener = UIEventListener.Get(lastServerBox.gameObject);
			lastServerBoxListener.onClick = ButtonClickHandler;
		}
		newServerBox = ObjectUtil.Find<UIZoomButton>("newServerBox", cacheTransform);
		if (newServerBox != null)
		{
			newServerBoxListener = UIEventListener.Get(newServerBox.gameObject);
			newServerBoxListener.onClick = ButtonClickHandler;
		}
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		title1 = null;
		title2 = null;
		title3 = null;
		serverList = null;
		list = null;
			grid = null;
		lastServerBox = null;
		newServerBox = null;
		base.OnCellDestroyed();
	}
}
