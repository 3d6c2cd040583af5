/*
 * Builds the skill edit popup. Initialite loads its prefab and binds the OK button, the skill list
 * and the hero name label, all found under a content child. It routes OK clicks to
 * ButtonClickHandler and then runs the base setup.
 */
using UnityEngine;

/// <summary>
/// 技能编辑弹窗
/// </summary>
public class BaseSkillEditPop : UIBase
{
    public UIZoomButton oKBtn;
    public UIEventListener oKBtnListener;
    public UILoopDraggablePanel list;
    /// <summary>
    /// 英雄名字.
    /// </summary>
    public UILabel heroName;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/SkillEditPop", root, true);

        // These paths start with content/, so the widgets must sit under that child in the prefab.
        oKBtn = ObjectUtil.Find<UIZoomButton>("content/OKBtn", root);
        if (null != oKBtn)
        {
            oKBtnListener = UIEventListener.Get(oKBtn.gameObject);
            oKBtnListener.onClick = this.ButtonClickHandler;
        }
        list = ObjectUtil.Find<UILoopDraggablePanel>("content/list", root);
        list.PrefabPath = "Cell/SkillEditPop_List_Cell";
        list.onContentUpdate += this.OnContentUpdate;
        // Unlike the other lists here, this list also reports selection, through
        // OnContentSelected.
        list.onContentSelected += this.OnContentSelected;
        heroName = ObjectUtil.Find<UILabel>("content/heroName", root);


        base.Initialite(buttonType, tips);
    }
}
