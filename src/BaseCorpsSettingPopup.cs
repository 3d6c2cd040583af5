/// <summary>
/// Binds the CorpsSettingPopup prefab's widgets to fields. Most controls sit under a UIPanel child
/// named list and are looked up by paths that begin with list/, while closeBN and titleTxt are
/// found directly under the root. Each button that is found gets a listener pointing at the shared
/// ButtonClickHandler. The base initializer runs once all fields are set, and OnCellDestroyed drops
/// the references before the base teardown.
/// </summary>
public class BaseCorpsSettingPopup : UIBase {
	public UIPanel list;
	public UIGrid grid;
	public UIZoomButton soundBN;
	public UIEventListener soundBNListener;
	public UILabel tipTxt;
	public UIZoomButton soundBN2;
	public UIEventListener soundBN2Listener;
	public UIZoomButton infoBN;
	public UIEventListener infoBNListener;
	public UIZoomButton accountBN;
	public UIEventListener accountBNListener;
	public UILabel tipTxt2;
	public UIZoomButton resolutionItem;
	public UIEventListener resolutionItemListener;
	public UIZoomButton resolutionItem2;
	public UIEventListener resolutionItem2Listener;
	public UIZoomButton resolutionItem3;
	public UIEventListener resolutionItem3Listener;
	public UIZoomButton actorvoiceBN;
	public UIEventListener actorvoiceBNListener;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UILabel titleTxt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/CorpsSettingPopup", transform, true);
		this.list = ObjectUtil.Find<UIPanel>("list", transform);
		// The slash path reaches grid inside list. Every lookup starts from the root transform, so
		// each path has to spell out the full route from the root.
		this.grid = ObjectUtil.Find<UIGrid>("list/grid", transform);
		this.soundBN = ObjectUtil.Find<UIZoomButton>("list/soundBN", transform);
		if(soundBN!=null){
			soundBNListener = UIEventListener.Get(soundBN.gameObject);
			soundBNListener.onClick=ButtonClickHandler;
		}
		this.tipTxt = ObjectUtil.Find<UILabel>("list/tipTxt", transform);
		this.soundBN2 = ObjectUtil.Find<UIZoomButton>("list/soundBN2", transform);
		if(soundBN2!=null){
			soundBN2Listener = UIEventListener.Get(soundBN2.gameObject);
			soundBN2Listener.onClick=ButtonClickHandler;
		}
		this.infoBN = ObjectUtil.Find<UIZoomButton>("list/infoBN", transform);
		if(infoBN!=null){
			infoBNListener = UIEventListener.Get(infoBN.gameObject);
			infoBNListener.onClick=ButtonClickHandler;
		}
		this.accountBN = ObjectUtil.Find<UIZoomButton>("list/accountBN", transform);
		if(accountBN!=null){
			accountBNListener = UIEventListener.Get(accountBN.gameObject);
			accountBNListener.onClick=ButtonClickHandler;
		}
		this.tipTxt2 = ObjectUtil.Find<UILabel>("list/tipTxt2", transform);
		// The three resolution items are separate buttons with their own listeners, but all of
		// them report to ButtonClickHandler. That handler must distinguish them by the clicked
		// GameObject.
		this.resolutionItem = ObjectUtil.Find<UIZoomButton>("list/resolutionItem", transform);
		if(resolutionItem!=null){
			resolutionItemListener = UIEventListener.Get(resolutionItem.gameObject);
			resolutionItemListener.onClick=ButtonClickHandler;
		}
		this.resolutionItem2 = ObjectUtil.Find<UIZoomButton>("list/resolutionItem2", transform);
		if(resolutionItem2!=null){
			resolutionItem2Listener = UIEventListener.Get(resolutionItem2.gameObject);
			resolutionItem2Listener.onClick=ButtonClickHandler;
		}
		this.resolutionItem3 = ObjectUtil.Find<UIZoomButton>("list/resolutionItem3", transform);
		if(resolutionItem3!=null){
			resolutionItem3Listener = UIEventListener.Get(resolutionItem3.gameObject);
			resolutionItem3Listener.onClick=ButtonClickHandler;
		}
		this.actorvoiceBN = ObjectUtil.Find<UIZoomButton>("list/actorvoiceBN", transform);
		if(actorvoiceBN!=null){
			actorvoiceBNListener = UIEventListener.Get(actorvoiceBN.gameObject);
			actorvoiceBNListener.onClick=ButtonClickHandler;
		}
		// closeBN is looked up at the root rather than under list. If it were moved into the list
		// hierarchy, this path would have to change.
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick=ButtonClickHandler;
		}
		this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", transform);
		
		// The base initializer runs after every list child and root control has been bound.
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		// The fields are cleared in the order they were found. The order has no effect, since each
		// step is a plain field assignment.
		this.list = null;
		this.grid = null;
		this.soundBN = null;
		this.tipTxt = null;
		this.soundBN2 = null;
		this.infoBN = null;
		this.accountBN = null;
		this.tipTxt2 = null;
		this.resolutionItem = null;
		this.resolutionItem2 = null;
		this.resolutionItem3 = null;
		this.actorvoiceBN = null;
		this.closeBN = null;
		this.titleTxt = null;
		
		base.OnCellDestroyed();
	}
}
