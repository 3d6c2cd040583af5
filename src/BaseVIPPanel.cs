/*
 * Wires the VIP panel to its prefab. Initialite loads the prefab, or the one named by assetId, and
 * looks up 28 children by slash paths under the panel root. It gives two looping lists their cell
 * prefabs and binds four buttons to ButtonClickHandler. Both lists report to the same
 * OnContentUpdate callback. The second list, its left and right groups and the title widgets live
 * under list2Stuff, and the progress widgets sit under Container. OnCellDestroyed drops every
 * widget reference and then defers to the base.
 */
using UnityEngine;

public class BaseVIPPanel : UIBase {

    public UIZoomButton btnClose;
    public UIEventListener btnCloseListener;

    public UIZoomButton btnFunc;
    public UIEventListener btnFuncListener;

    public UISprite vipIcon;

    public UILabel vip;

    public UILoopDraggablePanel list1;

    public Transform list2Stuff;

    public UILoopDraggablePanel list2;

    public Transform left;

    public UIZoomButton leftBtn;
    public UIEventListener leftBtnListener;

    public UILabel t1;

    public UILabel lastVip;

    public UISprite vipIconL;

    public Transform right;

    public UIZoomButton rightBtn;
    public UIEventListener rightBtnListener;

    public UILabel t2;

    public UILabel nextVip;

    public UISprite vipIconR;

    public UISprite vipIconTitle;

    public UILabel curVipTitle;

    public UILabel testTip;

    public UILabel overLevel;

    public UIWidget container;

    public UILabel l1;

    public UILabel l2;

    public UISprite vipIcon2;

    public UILabel nVip;

    public UIProgressBar progress;

    public UILabel progressNum;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        Transform trans = base.transform;
        // A non-null assetId overrides the default prefab path.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/VIPPanel", trans, true);
        this.btnClose = ObjectUtil.Find<UIZoomButton>("btnClose", trans);
        // Each button is null-checked before a listener is attached, so a prefab without that node
        // still loads. The two lists get no such check.
        if(this.btnClose != null)
        {
            this.btnCloseListener = UIEventListener.Get(this.btnClose.gameObject);
            this.btnCloseListener.onClick = this.ButtonClickHandler;
        }
        this.btnFunc = ObjectUtil.Find<UIZoomButton>("btnFunc", trans);
        if(this.btnFunc != null)
        {
            this.btnFuncListener = UIEventListener.Get(this.btnFunc.gameObject);
            this.btnFuncListener.onClick = this.ButtonClickHandler;
        }
        this.vipIcon = ObjectUtil.Find<UISprite>("vipIcon", trans);
        this.vip = ObjectUtil.Find<UILabel>("vip", trans);
        // list1 and list2 both add OnContentUpdate with +=, so one callback serves both lists.
        // Running Initialite twice on one instance would subscribe it twice.
        this.list1 = ObjectUtil.Find<UILoopDraggablePanel>("list1", trans);
        this.list1.PrefabPath = "Cell/VIPPanel_List1_Cell";
        this.list1.onContentUpdate += this.OnContentUpdate;
        this.list2Stuff = ObjectUtil.Find<Transform>("list2Stuff", trans);
        // list2 is found by its full path. Finding list2Stuff first does not narrow the search,
        // because every lookup starts from trans.
        this.list2 = ObjectUtil.Find<UILoopDraggablePanel>("list2Stuff/list2", trans);
        this.list2.PrefabPath = "Cell/VIPPanel_List2_Cell";
        this.list2.onContentUpdate += this.OnContentUpdate;
        // left and right each hold a button, a caption label, a level label and an icon under
        // list2Stuff/mask, and the two groups mirror each other's layout.
        this.left = ObjectUtil.Find<Transform>("list2Stuff/mask/left", trans);
        this.leftBtn = ObjectUtil.Find<UIZoomButton>("list2Stuff/mask/left/leftBtn", trans);
        if(this.leftBtn != null)
        {
            this.leftBtnListener = UIEventListener.Get(this.leftBtn.gameObject);
            this.leftBtnListener.onClick = this.ButtonClickHandler;
        }
        this.t1 = ObjectUtil.Find<UILabel>("list2Stuff/mask/left/t1", trans);
        this.lastVip = ObjectUtil.Find<UILabel>("list2Stuff/mask/left/lastVip", trans);
        this.vipIconL = ObjectUtil.Find<UISprite>("list2Stuff/mask/left/vipIconL", trans);
        this.right = ObjectUtil.Find<Transform>("list2Stuff/mask/right", trans);
        this.rightBtn = ObjectUtil.Find<UIZoomButton>("list2Stuff/mask/right/rightBtn", trans);
        if(this.rightBtn != null)
        {
            this.rightBtnListener = UIEventListener.Get(this.rightBtn.gameObject);
            this.rightBtnListener.onClick = this.ButtonClickHandler;
        }
        this.t2 = ObjectUtil.Find<UILabel>("list2Stuff/mask/right/t2", trans);
        this.nextVip = ObjectUtil.Find<UILabel>("list2Stuff/mask/right/nextVip", trans);
        this.vipIconR = ObjectUtil.Find<UISprite>("list2Stuff/mask/right/vipIconR", trans);
        this.vipIconTitle = ObjectUtil.Find<UISprite>("list2Stuff/vipIconTitle", trans);
        this.curVipTitle = ObjectUtil.Find<UILabel>("list2Stuff/curVipTitle", trans);
        this.testTip = ObjectUtil.Find<UILabel>("testTip", trans);
        this.overLevel = ObjectUtil.Find<UILabel>("overLevel", trans);
        // The node is named Container with a capital C. l1, l2, vipIcon2, nVip and the progress
        // bar are its children, and progressNum sits inside the bar.
        this.container = ObjectUtil.Find<UIWidget>("Container", trans);
        this.l1 = ObjectUtil.Find<UILabel>("Container/l1", trans);
        this.l2 = ObjectUtil.Find<UILabel>("Container/l2", trans);
        this.vipIcon2 = ObjectUtil.Find<UISprite>("Container/vipIcon2", trans);
        this.nVip = ObjectUtil.Find<UILabel>("Container/nVip", trans);
        this.progress = ObjectUtil.Find<UIProgressBar>("Container/progress", trans);
        this.progressNum = ObjectUtil.Find<UILabel>("Container/progress/progressNum", trans);
        // This runs only after every field is filled, so the base step sees the whole layout
        // bound.
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Clears each widget field before the base cleanup, so this class's teardown runs ahead of its
    /// parent's.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.btnClose = null;
        this.btnFunc = null;
        this.vipIcon = null;
        this.vip = null;
        this.list1 = null;
        this.list2Stuff = null;
        this.list2 = null;
        this.left = null;
        this.leftBtn = null;
        this.t1 = null;
        this.lastVip = null;
        this.vipIconL = null;
        this.right = null;
        this.rightBtn = null;
        this.t2 = null;
        this.nextVip = null;
        this.vipIconR = null;
        this.vipIconTitle = null;
        this.curVipTitle = null;
        this.testTip = null;
        this.overLevel = null;
        this.container = null;
        this.l1 = null;
        this.l2 = null;
        this.vipIcon2 = null;
        this.nVip = null;
        this.progress = null;
        this.progressNum = null;
        base.OnCellDestroyed();
    }

}
