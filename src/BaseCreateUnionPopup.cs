/// <summary>
/// Binds the CreateUnionPopup prefab's widgets to fields. They are grouped under two containers,
/// conSpt and editSpt, plus a few controls at the root. Only closeBN, okBN and unionBN get
/// listeners, all routed to the shared ButtonClickHandler. The rest are labels, sprites and
/// transforms held as references. OnCellDestroyed clears every field before the base teardown.
/// </summary>
public class BaseCreateUnionPopup : UIBase {
	public UISprite bg;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UnityEngine.Transform conSpt;
	public UILabel tipText;
	public UISprite checkT1;
	public UISprite checkT2;
	public UILabel t2;
	public UILabel t1;
	public UIZoomButton okBN;
	public UIEventListener okBNListener;
	public UnityEngine.Transform editSpt;
	public UILabel guildNameText;
	public UILabel txtTip3;
	public UILabel txtTip1;
	public UILabel announcementText;
	public UILabel guildNameTextInput;
	public UILabel announcementTextInput;
	public UILabel titleText;
	public UIZoomButton unionBN;
	public UIEventListener unionBNListener;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/CreateUnionPopup", transform, true);
		this.bg = ObjectUtil.Find<UISprite>("bg", transform);
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick=ButtonClickHandler;
		}
		// conSpt and editSpt are stored as bare Transforms, so they expose position and hierarchy
		// but no widget properties. Their children are reached by paths that start at them.
		this.conSpt = ObjectUtil.Find<UnityEngine.Transform>("conSpt", transform);
		this.tipText = ObjectUtil.Find<UILabel>("conSpt/tipText", transform);
		this.checkT1 = ObjectUtil.Find<UISprite>("conSpt/checkT1", transform);
		this.checkT2 = ObjectUtil.Find<UISprite>("conSpt/checkT2", transform);
		this.t2 = ObjectUtil.Find<UILabel>("conSpt/t2", transform);
		this.t1 = ObjectUtil.Find<UILabel>("conSpt/t1", transform);
		// okBN lives inside conSpt, so it is wired through the same null check as the root-level
		// buttons.
		this.okBN = ObjectUtil.Find<UIZoomButton>("conSpt/okBN", transform);
		if(okBN!=null){
			okBNListener = UIEventListener.Get(okBN.gameObject);
			okBNListener.onClick=ButtonClickHandler;
		}
		this.editSpt = ObjectUtil.Find<UnityEngine.Transform>("editSpt", transform);
		this.guildNameText = ObjectUtil.Find<UILabel>("editSpt/guildNameText", transform);
		this.txtTip3 = ObjectUtil.Find<UILabel>("editSpt/txtTip3", transform);
		this.txtTip1 = ObjectUtil.Find<UILabel>("editSpt/txtTip1", transform);
		this.announcementText = ObjectUtil.Find<UILabel>("editSpt/announcementText", transform);
		// These two fields hold the labels inside InputItem and InputItem2, not input components.
		// Reading them gives the text that each label displays.
		this.guildNameTextInput = ObjectUtil.Find<UILabel>("editSpt/InputItem/guildNameTextInput", transform);
		this.announcementTextInput = ObjectUtil.Find<UILabel>("editSpt/InputItem2/announcementTextInput", transform);
		this.titleText = ObjectUtil.Find<UILabel>("titleText", transform);
		this.unionBN = ObjectUtil.Find<UIZoomButton>("unionBN", transform);
		if(unionBN!=null){
			unionBNListener = UIEventListener.Get(unionBN.gameObject);
			unionBNListener.onClick=ButtonClickHandler;
		}
		
		// The base initializer runs only after both containers and all their children have been
		// bound.
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		this.bg = null;
		this.closeBN = null;
		this.conSpt = null;
		this.tipText = null;
		this.checkT1 = null;
		this.checkT2 = null;
		this.t2 = null;
		this.t1 = null;
		this.okBN = null;
		this.editSpt = null;
		this.guildNameText = null;
		this.txtTip3 = null;
		this.txtTip1 = null;
		this.announcementText = null;
		this.guildNameTextInput = null;
		this.announcementTextInput = null;
		this.titleText = null;
		this.unionBN = null;
		
		// Every field, including both container transforms, is cleared before the base teardown.
		base.OnCellDestroyed();
	}
}
