/// <summary>
/// Binds the CorpsNamePopup prefab's three buttons, title and tip labels, and text input to fields.
/// It routes every button click to the shared ButtonClickHandler, and OnCellDestroyed clears those
/// references before the base teardown.
/// </summary>
public class BaseCorpsNamePopup : UIBase {
	public UIZoomButton autoBN;
	public UIEventListener autoBNListener;
	public UIZoomButton okBN;
	public UIEventListener okBNListener;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UILabel titleTxt;
	public UIInput inputItem;
	public UILabel tipTxt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/CorpsNamePopup", transform, true);
		this.autoBN = ObjectUtil.Find<UIZoomButton>("autoBN", transform);
		if(autoBN!=null){
			autoBNListener = UIEventListener.Get(autoBN.gameObject);
			autoBNListener.onClick=ButtonClickHandler;
		}
		this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", transform);
		if(okBN!=null){
			okBNListener = UIEventListener.Get(okBN.gameObject);
			okBNListener.onClick=ButtonClickHandler;
		}
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick=ButtonClickHandler;
		}
		this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", transform);
		// The lookup key is the capitalised InputItem, so the child in the prefab must carry
		// exactly that name even though the field is lowercase.
		this.inputItem = ObjectUtil.Find<UIInput>("InputItem", transform);
		this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", transform);
		
		// All fields, including the input, are set before the base initializer runs.
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		this.autoBN = null;
		this.okBN = null;
		this.closeBN = null;
		this.titleTxt = null;
		this.inputItem = null;
		this.tipTxt = null;
		
		// The base teardown runs only after every reference above has been cleared.
		base.OnCellDestroyed();
	}
}
