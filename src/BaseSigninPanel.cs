/*
 * Builds the sign-in panel. Initialite loads its prefab under this object, binds the close button
 * and intrBtn to ButtonClickHandler, and sets the ticket list's cell prefab and content callback.
 * It also finds a tooltip with an item name and icon, then runs the base setup. OnCellDestroyed
 * clears these widget fields before the base teardown.
 */
using UnityEngine;

/// <summary>
/// 签到界面
/// </summary>
public class BaseSigninPanel : UIBase
{
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIZoomButton closeBtn;
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public UIEventListener closeBtnListener;
    /// <summary>
    /// 标题.
    /// </summary>
    public UILabel title;
    /// <summary>
    /// 备注.
    /// </summary>
    public UILabel tip;
    /// <summary>
    /// 按钮.
    /// </summary>
    public UIZoomButton intrBtn;
    /// <summary>
    /// 按钮.
    /// </summary>
    public UIEventListener intrBtnListener;
    /// <summary>
    /// 面板签到门票列表.
    /// </summary>
    public UILoopDraggablePanel list;
    public UITooltip mainuiTooltip;
    /// <summary>
    /// 道具名字.
    /// </summary>
    public UILabel itemName;
    /// <summary>
    /// 道具图标.
    /// </summary>
    public UIItemIcon itemIcon;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/SigninPanel", root, true);

        closeBtn = ObjectUtil.Find<UIZoomButton>("closeBtn", root);
        // The listener is added only when the button is found. Close clicks go to
        // ButtonClickHandler, the same handler intrBtn uses below, and NGUI passes it the clicked
        // object.
        if (null != closeBtn)
        {
            closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
            closeBtnListener.onClick = this.ButtonClickHandler;
        }
        title = ObjectUtil.Find<UILabel>("title", root);
        tip = ObjectUtil.Find<UILabel>("tip", root);
        intrBtn = ObjectUtil.Find<UIZoomButton>("intrBtn", root);
        if (null != intrBtn)
        {
            intrBtnListener = UIEventListener.Get(intrBtn.gameObject);
            intrBtnListener.onClick = this.ButtonClickHandler;
        }
        list = ObjectUtil.Find<UILoopDraggablePanel>("list", root);
        // Cells come from this prefab path and are filled through OnContentUpdate.
        list.PrefabPath = "Cell/SigninPanel_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        // The tooltip and its item name and icon all sit under noneMask/mainuiTooltip. Moving the
        // tooltip in the prefab therefore means updating all three paths.
        mainuiTooltip = ObjectUtil.Find<UITooltip>("noneMask/mainuiTooltip", root);
        itemName = ObjectUtil.Find<UILabel>("noneMask/mainuiTooltip/ItemName", root);
        itemIcon = ObjectUtil.Find<UIItemIcon>("noneMask/mainuiTooltip/ItemIcon", root);


        // This is called after every lookup, so the base setup sees the fields filled.
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        this.closeBtn = null;
        this.title = null;
        this.tip = null;
        this.intrBtn = null;
        this.list = null;
        this.mainuiTooltip = null;
        this.itemName = null;
        this.itemIcon = null;
        base.OnCellDestroyed();
    }
}
