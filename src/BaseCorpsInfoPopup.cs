/// <summary>
/// Binds the CorpsInfoPopup prefab's child widgets to public fields so code built on this class can
/// read and update them. Initialite loads the prefab, or the one named by assetId, and looks up
/// each child by name under this object's transform. It attaches each button it finds to the single
/// ButtonClickHandler and then hands over to base.Initialite. OnCellDestroyed clears the widget
/// references and then runs the base teardown, so afterwards the fields no longer point at the
/// widgets.
/// </summary>
public class BaseCorpsInfoPopup : UIBase {
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UIZoomButton settingBN;
	public UIEventListener settingBNListener;
	public UILabel infoTxt;
	public UILabel guildTxt;
	public UISprite heroImg;
	public UILabel nameTxt;
	public UIZoomButton changeNameBN;
	public UIEventListener changeNameBNListener;
	public UIZoomButton changeIconBN;
	public UIEventListener changeIconBNListener;
	public UIZoomButton guildBN;
	public UIEventListener guildBNListener;
	public UIZoomButton achieveBN;
	public UIEventListener achieveBNListener;
	public UISprite isNew;
	public UIZoomButton helpBN;
	public UIEventListener helpBNListener;
	public UIZoomButton invitationCodeBN;
	public UIEventListener invitationCodeBNListener;
	public UIZoomButton googleplay;
	public UIEventListener googleplayListener;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		// A non-null assetId overrides the default prefab path. The lookups below run after this
		// call and search under the same transform it was given.
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/CorpsInfoPopup", transform, true);
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		// If Find yields no button, this check skips the listener. No exception is thrown, and
		// closeBNListener keeps whatever value it already had.
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			// Assigning with = replaces any onClick delegate already on this listener, so
			// ButtonClickHandler becomes its only receiver. Every button in this popup shares that
			// handler, so it must tell them apart by the GameObject it is passed.
			closeBNListener.onClick=ButtonClickHandler;
		}
		this.settingBN = ObjectUtil.Find<UIZoomButton>("settingBN", transform);
		if(settingBN!=null){
			settingBNListener = UIEventListener.Get(settingBN.gameObject);
			settingBNListener.onClick=ButtonClickHandler;
		}
		this.infoTxt = ObjectUtil.Find<UILabel>("infoTxt", transform);
		this.guildTxt = ObjectUtil.Find<UILabel>("guildTxt", transform);
		this.heroImg = ObjectUtil.Find<UISprite>("heroImg", transform);
		this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", transform);
		this.changeNameBN = ObjectUtil.Find<UIZoomButton>("changeNameBN", transform);
		if(changeNameBN!=null){
			changeNameBNListener = UIEventListener.Get(changeNameBN.gameObject);
			changeNameBNListener.onClick=ButtonClickHandler;
		}
		this.changeIconBN = ObjectUtil.Find<UIZoomButton>("changeIconBN", transform);
		if(changeIconBN!=null){
			changeIconBNListener = UIEventListener.Get(changeIconBN.gameObject);
			changeIconBNListener.onClick=ButtonClickHandler;
		}
		this.guildBN = ObjectUtil.Find<UIZoomButton>("guildBN", transform);
		if(guildBN!=null){
			guildBNListener = UIEventListener.Get(guildBN.gameObject);
			guildBNListener.onClick=ButtonClickHandler;
		}
		this.achieveBN = ObjectUtil.Find<UIZoomButton>("achieveBN", transform);
		if(achieveBN!=null){
			achieveBNListener = UIEventListener.Get(achieveBN.gameObject);
			achieveBNListener.onClick=ButtonClickHandler;
		}
		// isNew is looked up but gets no listener, and nothing in this class changes its
		// visibility.
		this.isNew = ObjectUtil.Find<UISprite>("isNew", transform);
		this.helpBN = ObjectUtil.Find<UIZoomButton>("helpBN", transform);
		if(helpBN!=null){
			helpBNListener = UIEventListener.Get(helpBN.gameObject);
			helpBNListener.onClick=ButtonClickHandler;
		}
		this.invitationCodeBN = ObjectUtil.Find<UIZoomButton>("invitationCodeBN", transform);
		if(invitationCodeBN!=null){
			invitationCodeBNListener = UIEventListener.Get(invitationCodeBN.gameObject);
			invitationCodeBNListener.onClick=ButtonClickHandler;
		}
		this.googleplay = ObjectUtil.Find<UIZoomButton>("googleplay", transform);
		if(googleplay!=null){
			googleplayListener = UIEventListener.Get(googleplay.gameObject);
			googleplayListener.onClick=ButtonClickHandler;
		}
		
		// The base initializer runs last, after every field has been filled, so anything it
		// triggers can already use them.
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		this.closeBN = null;
		this.settingBN = null;
		this.infoTxt = null;
		this.guildTxt = null;
		this.heroImg = null;
		this.nameTxt = null;
		this.changeNameBN = null;
		this.changeIconBN = null;
		this.guildBN = null;
		this.achieveBN = null;
		this.isNew = null;
		this.helpBN = null;
		this.invitationCodeBN = null;
		this.googleplay = null;
		
		// The base teardown runs after the fields are cleared. This mirrors Initialite, which
		// fills the fields before calling the base.
		base.OnCellDestroyed();
	}
}
