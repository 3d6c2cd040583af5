/// <summary>
/// Sets up a panel view from a prefab. The view has a scrolling list, a backbg sprite and a
/// noneMask panel that holds arrow buttons, backgrounds, a type selector with an options group of
/// two tabs, a return button, a right button and four elite transforms. Initialite finds them by
/// child path and sends every button's clicks to one inherited handler. OnCellDestroyed clears each
/// found reference, then runs the base teardown.
/// </summary>
public class BaseCampaignPanel : UIBase {
    public UILoopDraggablePanel list;
    public UIPanel noneMask;
    public UIZoomButton left;
    public UIEventListener leftListener;
    public UIZoomButton right;
    public UIEventListener rightListener;
    public UnityEngine.Transform bg1;
    public UnityEngine.Transform bg2;
    public UISprite redspt;
    public UILabel title;
    /// <summary>
    /// selectTypeBN is typed UIButton, while the other four buttons are UIZoomButton. Its click
    /// wiring is the same.
    /// </summary>
    public UIButton selectTypeBN;
    public UIEventListener selectTypeBNListener;
    public UISprite typeIcon;
    public UILabel selectbntip1;
    public UILabel selectbntip2;
    public UISprite typearrow;
    public UIGroup options;
    public TabRender normal;
    public TabRender elite;
    public UnityEngine.Transform elite1;
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UnityEngine.Transform elite2;
    public UnityEngine.Transform elite3;
    public UIZoomButton rightBN;
    public UIEventListener rightBNListener;
    public UnityEngine.Transform elite4;
    public UISprite backbg;
    public BaseCampaignPanel() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        // A null assetId falls back to the default prefab path. Every lookup after this searches
        // under transform a.
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/CampaignPanel" : assetId, a, true);
        this.list = ObjectUtil.Find<UILoopDraggablePanel>("list", a);
        this.list.PrefabPath = "Cell/CampaignPanel_List_Cell";
        // The list is used unguarded, so the prefab must contain it. Subscribing with += adds one
        // more OnContentUpdate call per list update on each run of Initialite.
        this.list.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.noneMask = ObjectUtil.Find<UIPanel>("noneMask", a);
        // Almost every part sits under noneMask. Only list and backbg are direct children of a.
        this.left = ObjectUtil.Find<UIZoomButton>("noneMask/leftArrow/left", a);
        if (this.left != null) {
            this.leftListener = UIEventListener.Get(this.left.gameObject);
            // left, right, selectTypeBN, btnReturn and rightBN all route to ButtonClickHandler. It
            // receives the clicked GameObject and must tell the five apart by it.
            this.leftListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.right = ObjectUtil.Find<UIZoomButton>("noneMask/rightArrow/right", a);
        if (this.right != null) {
            this.rightListener = UIEventListener.Get(this.right.gameObject);
            this.rightListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.bg1 = ObjectUtil.Find<UnityEngine.Transform>("noneMask/top/bg1", a);
        this.bg2 = ObjectUtil.Find<UnityEngine.Transform>("noneMask/bottom/bg2", a);
        // redspt is nested under bg2, so it cannot show while bg2's object is inactive.
        this.redspt = ObjectUtil.Find<UISprite>("noneMask/bottom/bg2/redspt", a);
        this.title = ObjectUtil.Find<UILabel>("noneMask/bottom/title", a);
        this.selectTypeBN = ObjectUtil.Find<UIButton>("noneMask/bottomLeft/selectTypeBN", a);
        if (this.selectTypeBN != null) {
            this.selectTypeBNListener = UIEventListener.Get(this.selectTypeBN.gameObject);
            this.selectTypeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // typeIcon, both tips and typearrow are children of selectTypeBN, so they move with the
        // button and cannot show while it is inactive.
        this.typeIcon = ObjectUtil.Find<UISprite>("noneMask/bottomLeft/selectTypeBN/typeIcon", a);
        this.selectbntip1 = ObjectUtil.Find<UILabel>("noneMask/bottomLeft/selectTypeBN/selectbntip1", a);
        this.selectbntip2 = ObjectUtil.Find<UILabel>("noneMask/bottomLeft/selectTypeBN/selectbntip2", a);
        this.typearrow = ObjectUtil.Find<UISprite>("noneMask/bottomLeft/selectTypeBN/typearrow", a);
        // options sits under a btntween node that has no field. normal and elite are its two
        // TabRender children and are found by a path through it.
        this.options = ObjectUtil.Find<UIGroup>("noneMask/bottomLeft/btntween/options", a);
        this.normal = ObjectUtil.Find<TabRender>("noneMask/bottomLeft/btntween/options/normal", a);
        this.elite = ObjectUtil.Find<TabRender>("noneMask/bottomLeft/btntween/options/elite", a);
        // The four elite transforms are spread over bottomLeft, bottomRight, topLeft and topRight.
        // Each is found separately, and none has a shared parent field.
        this.elite1 = ObjectUtil.Find<UnityEngine.Transform>("noneMask/bottomLeft/elite1", a);
        this.btnReturn = ObjectUtil.Find<UIZoomButton>("noneMask/Sprite/btnReturn", a);
        if (this.btnReturn != null) {
            this.btnReturnListener = UIEventListener.Get(this.btnReturn.gameObject);
            this.btnReturnListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.elite2 = ObjectUtil.Find<UnityEngine.Transform>("noneMask/bottomRight/elite2", a);
        this.elite3 = ObjectUtil.Find<UnityEngine.Transform>("noneMask/topLeft/elite3", a);
        // rightBN is a separate button from right. Both route to the same handler, so the handler
        // must compare against both objects.
        this.rightBN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/rightBN", a);
        if (this.rightBN != null) {
            this.rightBNListener = UIEventListener.Get(this.rightBN.gameObject);
            this.rightBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.elite4 = ObjectUtil.Find<UnityEngine.Transform>("noneMask/topRight/elite4", a);
        this.backbg = ObjectUtil.Find<UISprite>("backbg", a);
        // This call comes last, so the base setup runs after every field above is assigned.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        // Clears all 23 found references before the base teardown.
        this.list = null;
        this.noneMask = null;
        this.left = null;
        this.right = null;
        this.bg1 = null;
        this.bg2 = null;
        this.redspt = null;
        this.title = null;
        this.selectTypeBN = null;
        this.typeIcon = null;
        this.selectbntip1 = null;
        this.selectbntip2 = null;
        this.typearrow = null;
        this.options = null;
        this.normal = null;
        this.elite = null;
        this.elite1 = null;
        this.btnReturn = null;
        this.elite2 = null;
        this.elite3 = null;
        this.rightBN = null;
        this.elite4 = null;
        this.backbg = null;
        base.OnCellDestroyed();
    }
}
