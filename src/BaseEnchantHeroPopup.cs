/// <summary>
/// Binds the EnchantHeroPopup prefab's hero list, close button and tip label to fields. It
/// configures the list with its cell prefab and content callback, and OnCellDestroyed clears the
/// references.
/// </summary>
public class BaseEnchantHeroPopup : UIBase {
	public UILoopDraggablePanel myHeroList;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UILabel tipTxt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/EnchantHeroPopup", transform, true);
		this.myHeroList = ObjectUtil.Find<UILoopDraggablePanel>("myHeroList", transform);
		// Unlike the buttons, myHeroList is used without a null check, so the prefab must contain
		// it or this line throws.
		this.myHeroList.PrefabPath = @"Cell/EnchantHeroPopup_MyHeroList_Cell";
		this.myHeroList.onContentUpdate += OnContentUpdate;
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick=ButtonClickHandler;
		}
		this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", transform);
		
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		this.myHeroList = null;
		this.closeBN = null;
		this.tipTxt = null;
		
		base.OnCellDestroyed();
	}
}
