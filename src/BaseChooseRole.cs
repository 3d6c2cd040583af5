/*
 * Binds a selection screen with three areas, a background texture and one enter button. Each area
 * is a BoxCollider root holding a label and a UIActorLoader. The prefab is loaded under the
 * transform before the lookups, the enter button is routed to the shared ButtonClickHandler, and
 * OnCellDestroyed releases the references afterwards.
 */
using UnityEngine;

public class BaseChooseRole : UIBase
{
    public UITexture bg;
    public BoxCollider caocao;
    public UISprite guang;
    public UILabel labelwei;
    public UIActorLoader caocaoRender;
    public BoxCollider sunquan;
    public UILabel labelwu;
    public UIActorLoader sunquanRender;
    public BoxCollider liubei;
    public UILabel labelshu;
    public UIActorLoader liubeiRender;
    public UIZoomButton enterBtn;
    public UIEventListener enterBtnListener;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/ChooseRole", t, true);
        this.bg = ObjectUtil.Find<UITexture>("Bg", t);
        // The three roots are bound as BoxCollider, so they must carry that component; no click
        // handlers are attached to them here.
        this.caocao = ObjectUtil.Find<BoxCollider>("caocao", t);
        // guang is looked up only under caocao; no matching child is bound for the other two
        // roots.
        this.guang = ObjectUtil.Find<UISprite>("caocao/guang", t);
        // Each label sits under a child named Sprite inside its root, so the full path goes
        // through it.
        this.labelwei = ObjectUtil.Find<UILabel>("caocao/Sprite/Labelwei", t);
        this.caocaoRender = ObjectUtil.Find<UIActorLoader>("caocao/caocaoRender", t);
        this.sunquan = ObjectUtil.Find<BoxCollider>("sunquan", t);
        this.labelwu = ObjectUtil.Find<UILabel>("sunquan/Sprite/Labelwu", t);
        this.sunquanRender = ObjectUtil.Find<UIActorLoader>("sunquan/sunquanRender", t);
        this.liubei = ObjectUtil.Find<BoxCollider>("liubei", t);
        this.labelshu = ObjectUtil.Find<UILabel>("liubei/Sprite/Labelshu", t);
        this.liubeiRender = ObjectUtil.Find<UIActorLoader>("liubei/liubeiRender", t);
        this.enterBtn = ObjectUtil.Find<UIZoomButton>("enterBtn", t);
        // enterBtn is the only button wired in this class, and it is wired only when found.
        if (this.enterBtn != null)
        {
            this.enterBtnListener = UIEventListener.Get(this.enterBtn.gameObject);
            this.enterBtnListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.bg = null;
        this.caocao = null;
        this.guang = null;
        this.labelwei = null;
        this.caocaoRender = null;
        this.sunquan = null;
        this.labelwu = null;
        this.sunquanRender = null;
        this.liubei = null;
        this.labelshu = null;
        this.liubeiRender = null;
        this.enterBtn = null;
        base.OnCellDestroyed();
    }
}
