/// <summary>
/// Binds a seven-day award screen from its prefab. It has a title under Bg, a close button wired to
/// ButtonClickHandler, and a loop list given its cell prefab and the OnContentUpdate callback.
/// OnCellDestroyed clears these three fields before the base cleanup.
/// </summary>
public class BaseSevenDayAwardUI : UIBase {
	public UILabel titleTxt;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UILoopDraggablePanel list;
	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
	{
		var cacheTransform = transform;
		LoadUIPrefab((assetId != null ? assetId : "UI/UIPrefabs/SevenDayAwardUI"), cacheTransform, true);
		titleTxt = ObjectUtil.Find<UILabel>("Bg/titleTxt", cacheTransform);
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", cacheTransform);
		if (closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		list = ObjectUtil.Find<UILoopDraggablePanel>("List", cacheTransform);
			list.PrefabPath = "Cell/SevenDayAwardUI_List_Cell";
			list.onContentUpdate += OnContentUpdate;
		base.Initialite(buttonType, tips);
	}

	protected override void OnCellDestroyed()
	{
		titleTxt = null;
		closeBN = null;
		list = null;
		base.OnCellDestroyed();
	}
}
