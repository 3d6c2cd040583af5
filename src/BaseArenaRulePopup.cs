/// <summary>
/// Sets up a popup view from a prefab. Initialite loads the prefab under this transform and finds
/// three labels, an award group with five item icons, a number group, a title and a close button,
/// most of them under scrollPanel. Only the close button gets a handler. OnCellDestroyed clears
/// every found reference and then runs the base teardown.
/// </summary>
public class BaseArenaRulePopup : UIBase {
    public UILabel descTxt;
    public UILabel awardTxt;
    public UILabel rankTxt;
    public UIGroup awards;
    public UIItemIcon itemIcon;
    public UIItemIcon itemIcon1;
    public UIItemIcon itemIcon2;
    public UIItemIcon itemIcon3;
    public UIItemIcon itemIcon4;
    public UIGroup nums;
    public UILabel titleTxt;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public BaseArenaRulePopup() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        // A null assetId falls back to the default prefab path. Every lookup below searches under
        // the same transform a.
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/ArenaRulePopup" : assetId, a, true);
        this.descTxt = ObjectUtil.Find<UILabel>("scrollPanel/descTxt", a);
        this.awardTxt = ObjectUtil.Find<UILabel>("scrollPanel/awardTxt", a);
        this.rankTxt = ObjectUtil.Find<UILabel>("scrollPanel/rankTxt", a);
        this.awards = ObjectUtil.Find<UIGroup>("scrollPanel/awards", a);
        // The field suffixes do not follow the cell numbers: itemIcon is cell 3, itemIcon1 is cell
        // 4, itemIcon2 is cell 2, itemIcon3 is cell 0 and itemIcon4 is cell 1. Code that indexes
        // icons by cell must map through this order.
        this.itemIcon = ObjectUtil.Find<UIItemIcon>("scrollPanel/awards/awardgcell3/ItemIcon", a);
        this.itemIcon1 = ObjectUtil.Find<UIItemIcon>("scrollPanel/awards/awardgcell4/ItemIcon", a);
        this.itemIcon2 = ObjectUtil.Find<UIItemIcon>("scrollPanel/awards/awardgcell2/ItemIcon", a);
        this.itemIcon3 = ObjectUtil.Find<UIItemIcon>("scrollPanel/awards/awardgcell0/ItemIcon", a);
        this.itemIcon4 = ObjectUtil.Find<UIItemIcon>("scrollPanel/awards/awardgcell1/ItemIcon", a);
        this.nums = ObjectUtil.Find<UIGroup>("scrollPanel/nums", a);
        this.titleTxt = ObjectUtil.Find<UILabel>("titleTxt", a);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", a);
        if (this.closeBN != null) {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.descTxt = null;
        this.awardTxt = null;
        this.rankTxt = null;
        this.awards = null;
        this.itemIcon = null;
        this.itemIcon1 = null;
        this.itemIcon2 = null;
        this.itemIcon3 = null;
        this.itemIcon4 = null;
        this.nums = null;
        this.titleTxt = null;
        this.closeBN = null;
        base.OnCellDestroyed();
    }
}
