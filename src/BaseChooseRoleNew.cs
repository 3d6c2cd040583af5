/*
 * Binds a role-selection screen held inside a UIPanel named noneMask. It holds an NPC texture and
 * talk label at bottom left, two transforms in other corners, and a box at top right with three
 * ChooseRoleRender slots between left and right arrow buttons. After the prefab loads under the
 * transform, all three buttons (left, right, enter) are routed to the shared ButtonClickHandler.
 * OnCellDestroyed releases these references before the base teardown.
 */
using UnityEngine;

public class BaseChooseRoleNew : UIBase
{
    public UIPanel noneMask;
    public UITexture npc;
    public UILabel talkLabel;
    public Transform elite2;
    public Transform elite3;
    public Transform box;
    public ChooseRoleRender role1;
    public ChooseRoleRender role2;
    public ChooseRoleRender role3;
    public UIZoomButton rightBTN;
    public UIEventListener rightBTNListener;
    public UIZoomButton leftBTN;
    public UIEventListener leftBTNListener;
    public UIZoomButton enterBtn;
    public UIEventListener enterBtnListener;

    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/ChooseRoleNew", t, true);
        // Every other path starts with noneMask, so this root must exist for anything below to be
        // found.
        this.noneMask = ObjectUtil.Find<UIPanel>("noneMask", t);
        this.npc = ObjectUtil.Find<UITexture>("noneMask/bottomLeft/npc", t);
        this.talkLabel = ObjectUtil.Find<UILabel>("noneMask/bottomLeft/tipBg/talkLabel", t);
        this.elite2 = ObjectUtil.Find<Transform>("noneMask/bottomRight/elite2", t);
        this.elite3 = ObjectUtil.Find<Transform>("noneMask/topLeft/elite3", t);
        this.box = ObjectUtil.Find<Transform>("noneMask/topRight/box", t);
        // role1 to role3 are bound by fixed child names, giving three role slots inside box.
        this.role1 = ObjectUtil.Find<ChooseRoleRender>("noneMask/topRight/box/role1", t);
        this.role2 = ObjectUtil.Find<ChooseRoleRender>("noneMask/topRight/box/role2", t);
        this.role3 = ObjectUtil.Find<ChooseRoleRender>("noneMask/topRight/box/role3", t);
        // The arrow buttons sit inside box beside the role slots, while enterBtn sits one level up
        // under topRight.
        this.rightBTN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/box/rightBTN", t);
        if (this.rightBTN != null)
        {
            this.rightBTNListener = UIEventListener.Get(this.rightBTN.gameObject);
            this.rightBTNListener.onClick = this.ButtonClickHandler;
        }
        this.leftBTN = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/box/leftBTN", t);
        if (this.leftBTN != null)
        {
            this.leftBTNListener = UIEventListener.Get(this.leftBTN.gameObject);
            this.leftBTNListener.onClick = this.ButtonClickHandler;
        }
        this.enterBtn = ObjectUtil.Find<UIZoomButton>("noneMask/topRight/enterBtn", t);
        // Each button is wired only when found, so a layout missing one arrow still sets up the
        // rest.
        if (this.enterBtn != null)
        {
            this.enterBtnListener = UIEventListener.Get(this.enterBtn.gameObject);
            this.enterBtnListener.onClick = this.ButtonClickHandler;
        }
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Clears every widget field, then defers to the base teardown; the listener fields are not
    /// reset.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.noneMask = null;
        this.npc = null;
        this.talkLabel = null;
        this.elite2 = null;
        this.elite3 = null;
        this.box = null;
        this.role1 = null;
        this.role2 = null;
        this.role3 = null;
        this.rightBTN = null;
        this.leftBTN = null;
        this.enterBtn = null;
        base.OnCellDestroyed();
    }
}
