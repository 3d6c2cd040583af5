/// <summary>
/// Binds the EnemyInfoPop prefab's widgets to fields: a group of five hero cells, name, tip, count
/// and power labels, a user image, and an extraBox holding a quit button plus time and money boxes.
/// The close, fight and quit buttons are wired to the shared ButtonClickHandler when they are
/// found. The base initializer runs once all fields are set, and OnCellDestroyed clears every
/// widget reference before the base teardown.
/// </summary>
public class BaseEnemyInfoPop : UIBase {
	public UIGroup heroList;
	public UIGroupContents herogcell3;
	public UIGroupContents herogcell4;
	public UIGroupContents herogcell2;
	public UIGroupContents herogcell0;
	public UIGroupContents herogcell1;
	public UIZoomButton closeBN;
	public UIEventListener closeBNListener;
	public UIZoomButton fightBN;
	public UIEventListener fightBNListener;
	public UILabel nameTxt;
	public UILabel tipTxt;
	public UILabel numTxt;
	public UILabel nameTxt2;
	public UISprite userImg;
	public UILabel powerTxt;
	public UnityEngine.Transform extraBox;
	public UIZoomButton quitBN;
	public UIEventListener quitBNListener;
	public UnityEngine.Transform timeBox;
	public UILabel timeTxt;
	public UILabel timeTipTxt;
	public UnityEngine.Transform moneyBox;
	public UILabel moneyTxt;
	public UILabel moneyTipTxt;

	protected override void Initialite(UIBase.HomeButtonType buttonType, string tips=null) {
		var transform = base.transform;
		LoadUIPrefab(assetId!=null?assetId:"UI/UIPrefabs/EnemyInfoPop", transform, true);
		this.heroList = ObjectUtil.Find<UIGroup>("heroList", transform);
		// Each cell lookup is independent, so the 3, 4, 2, 0, 1 order only changes the order of
		// the calls, not which child lands in which field.
		this.herogcell3 = ObjectUtil.Find<UIGroupContents>("heroList/herogcell3", transform);
		this.herogcell4 = ObjectUtil.Find<UIGroupContents>("heroList/herogcell4", transform);
		this.herogcell2 = ObjectUtil.Find<UIGroupContents>("heroList/herogcell2", transform);
		this.herogcell0 = ObjectUtil.Find<UIGroupContents>("heroList/herogcell0", transform);
		this.herogcell1 = ObjectUtil.Find<UIGroupContents>("heroList/herogcell1", transform);
		this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", transform);
		if(closeBN!=null){
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick=ButtonClickHandler;
		}
		// fightBN is wired like closeBN, so ButtonClickHandler receives both and must tell them
		// apart by the GameObject it is passed.
		this.fightBN = ObjectUtil.Find<UIZoomButton>("fightBN", transform);
		if(fightBN!=null){
			fightBNListener = UIEventListener.Get(fightBN.gameObject);
			fightBNListener.onClick=ButtonClickHandler;
		}
		this.nameTxt = ObjectUtil.Find<UILabel>("nameTxt", transform);
		this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", transform);
		this.numTxt = ObjectUtil.Find<UILabel>("numTxt", transform);
		this.nameTxt2 = ObjectUtil.Find<UILabel>("nameTxt2", transform);
		this.userImg = ObjectUtil.Find<UISprite>("userImg", transform);
		this.powerTxt = ObjectUtil.Find<UILabel>("powerTxt", transform);
		this.extraBox = ObjectUtil.Find<UnityEngine.Transform>("extraBox", transform);
		// quitBN sits inside extraBox, so deactivating extraBox also hides it.
		this.quitBN = ObjectUtil.Find<UIZoomButton>("extraBox/quitBN", transform);
		if(quitBN!=null){
			quitBNListener = UIEventListener.Get(quitBN.gameObject);
			quitBNListener.onClick=ButtonClickHandler;
		}
		// TimeBox and MoneyBox are held as Transforms, so each box, with its value and tip labels,
		// can be handled as one unit.
		this.timeBox = ObjectUtil.Find<UnityEngine.Transform>("extraBox/TimeBox", transform);
		this.timeTxt = ObjectUtil.Find<UILabel>("extraBox/TimeBox/TimeTxt", transform);
		this.timeTipTxt = ObjectUtil.Find<UILabel>("extraBox/TimeBox/TimeTipTxt", transform);
		this.moneyBox = ObjectUtil.Find<UnityEngine.Transform>("extraBox/MoneyBox", transform);
		this.moneyTxt = ObjectUtil.Find<UILabel>("extraBox/MoneyBox/MoneyTxt", transform);
		this.moneyTipTxt = ObjectUtil.Find<UILabel>("extraBox/MoneyBox/MoneyTipTxt", transform);
		
		// The base initializer runs after every cell, label and nested box has been bound.
		base.Initialite(buttonType, tips);
			}

	protected override void OnCellDestroyed() {
		this.heroList = null;
		// The hero cells are cleared in the same 3, 4, 2, 0, 1 order they were found. The order is
		// irrelevant, since each step is a plain assignment.
		this.herogcell3 = null;
		this.herogcell4 = null;
		this.herogcell2 = null;
		this.herogcell0 = null;
		this.herogcell1 = null;
		this.closeBN = null;
		this.fightBN = null;
		this.nameTxt = null;
		this.tipTxt = null;
		this.numTxt = null;
		this.nameTxt2 = null;
		this.userImg = null;
		this.powerTxt = null;
		this.extraBox = null;
		this.quitBN = null;
		this.timeBox = null;
		this.timeTxt = null;
		this.timeTipTxt = null;
		this.moneyBox = null;
		this.moneyTxt = null;
		this.moneyTipTxt = null;
		
		// The base teardown runs last, after every reference has been cleared.
		base.OnCellDestroyed();
	}
}
