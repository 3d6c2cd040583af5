/*
 * Binds the first-recharge reward window. Initialite loads its prefab and caches the title, three
 * award icons, progress and time labels, background texture and tips label by path. It sends
 * clicks on the close, receive and recharge buttons to ButtonClickHandler before running base
 * initialisation. OnCellDestroyed nulls these references and then calls the base teardown.
 */
using UnityEngine;

public class BaseFirstRechargeUI : UIBase {
    public Transform content;
    public UILabel titleTxt;
    public UIZoomButton closeBtn;
    public UIEventListener closeBtnListener;
    public UIItemIcon award1;
    public UIItemIcon award2;
    public UIItemIcon award3;
    public UIZoomButton receiveBN;
    public UIEventListener receiveBNListener;
    public UILabel percent;
    public UIZoomButton rechargeBN;
    public UIEventListener rechargeBNListener;
    public UILabel timeLimit;
    public UITexture textureBg;
    public UILabel desc;
    public UILabel time;
    public UILabel tips;
    
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        Transform parent = base.transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/FirstRechargeUI", parent, true);
        content = ObjectUtil.Find<Transform>("content", parent);
        titleTxt = ObjectUtil.Find<UILabel>("content/Bg/titleTxt", parent);
        // The node name is CloseBtn with a capital C. The other children sit under
        // content/styleBox, except the title, which is under content/Bg.
        closeBtn = ObjectUtil.Find<UIZoomButton>("content/CloseBtn", parent);
        if (closeBtn != null) {
            closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
            closeBtnListener.onClick = this.ButtonClickHandler;
        }

        award1 = ObjectUtil.Find<UIItemIcon>("content/styleBox/award1", parent);
        award2 = ObjectUtil.Find<UIItemIcon>("content/styleBox/award2", parent);
        award3 = ObjectUtil.Find<UIItemIcon>("content/styleBox/award3", parent);
        receiveBN = ObjectUtil.Find<UIZoomButton>("content/styleBox/receiveBN", parent);
        if (receiveBN != null) {
            receiveBNListener = UIEventListener.Get(receiveBN.gameObject);
            receiveBNListener.onClick = this.ButtonClickHandler;
        }

        percent = ObjectUtil.Find<UILabel>("content/styleBox/percent", parent);
        rechargeBN = ObjectUtil.Find<UIZoomButton>("content/styleBox/rechargeBN", parent);
        if (rechargeBN != null) {
            rechargeBNListener = UIEventListener.Get(rechargeBN.gameObject);
            rechargeBNListener.onClick = this.ButtonClickHandler;
        }

        timeLimit = ObjectUtil.Find<UILabel>("content/styleBox/timeLimit", parent);
        // Only this child is capitalised (TextureBg), while the field uses a lower-case t.
        textureBg = ObjectUtil.Find<UITexture>("content/styleBox/TextureBg", parent);
        desc = ObjectUtil.Find<UILabel>("content/styleBox/desc", parent);
        time = ObjectUtil.Find<UILabel>("content/styleBox/time", parent);
        // The tips parameter shadows the field of the same name, so this. is needed to store the
        // label. Without it, the name would refer to the string parameter and the assignment would
        // not compile.
        this.tips = ObjectUtil.Find<UILabel>("content/styleBox/tips", parent);
        // Here tips is the string parameter, not the label just stored, so the base class receives
        // the caller's tip text.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.content = null;
        this.titleTxt = null;
        this.closeBtn = null;
        this.award1 = null;
        this.award2 = null;
        this.award3 = null;
        this.receiveBN = null;
        this.percent = null;
        this.rechargeBN = null;
        this.timeLimit = null;
        this.textureBg = null;
        this.desc = null;
        this.time = null;
        this.tips = null;
        base.OnCellDestroyed();
        }
}
