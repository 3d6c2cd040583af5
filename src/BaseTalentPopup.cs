/*
 * Builds the talent system panel. Initialite loads its prefab and routes the rule, reset, save,
 * cancel, add and return buttons to ButtonClickHandler. It binds a tab group with three TabRender
 * tabs and an options group with six page contents. It also binds a count label, the talent
 * picture, a tooltip with its description and a tips label, then runs the base setup.
 * OnCellDestroyed clears these widget and group fields before the base teardown.
 */
using UnityEngine;

/// <summary>
/// 天赋系统面板
/// </summary>
public class BaseTalentPopup : UIBase
{
    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;
    public UIZoomButton resetBN;
    public UIEventListener resetBNListener;
    public UIZoomButton saveBN;
    public UIEventListener saveBNListener;
    public UIGroup topBtns;
    /// <summary>
    /// 天赋.
    /// </summary>
    public TabRender tbngcell2;
    /// <summary>
    /// 星座.
    /// </summary>
    public TabRender tbngcell1;
    /// <summary>
    /// 兵法.
    /// </summary>
    public TabRender tbngcell0;
    public UIGroup options;
    /// <summary>
    /// 主界面.
    /// </summary>
    public UIGroupContents pagegcell3;
    /// <summary>
    /// 主界面.
    /// </summary>
    public UIGroupContents pagegcell4;
    /// <summary>
    /// 主界面.
    /// </summary>
    public UIGroupContents pagegcell5;
    /// <summary>
    /// 主界面.
    /// </summary>
    public UIGroupContents pagegcell0;
    /// <summary>
    /// 主界面.
    /// </summary>
    public UIGroupContents pagegcell1;
    /// <summary>
    /// 主界面.
    /// </summary>
    public UIGroupContents pagegcell2;
    public UIZoomButton cancelBN;
    public UIEventListener cancelBNListener;
    public UIZoomButton addBN;
    public UIEventListener addBNListener;
    public UILabel numTxt;
    public UnityEngine.Transform talentPic;
    public UnityEngine.Transform tooltip;
    public UILabel tooltipDesc;
    /// <summary>
    /// 返回.
    /// </summary>
    public UIZoomButton btnReturn;
    /// <summary>
    /// 返回.
    /// </summary>
    public UIEventListener btnReturnListener;
    public UILabel tipsTxt;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        var root = this.transform;

        // If assetId is set, it overrides the default TalentPopup prefab path.
        this.LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TalentPopup", root, true);

        // Each button gets a listener only when it is found, so a missing button leaves its
        // listener field unset. Every button that is found shares ButtonClickHandler.
        ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", root);
        if (null != ruleBN)
        {
            ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
            ruleBNListener.onClick = this.ButtonClickHandler;
        }
        resetBN = ObjectUtil.Find<UIZoomButton>("resetBN", root);
        if (null != resetBN)
        {
            resetBNListener = UIEventListener.Get(resetBN.gameObject);
            resetBNListener.onClick = this.ButtonClickHandler;
        }
        saveBN = ObjectUtil.Find<UIZoomButton>("saveBN", root);
        if (null != saveBN)
        {
            saveBNListener = UIEventListener.Get(saveBN.gameObject);
            saveBNListener.onClick = this.ButtonClickHandler;
        }
        // topBtns is the tab group. Its TabRender children are looked up from tbngcell2 down to
        // tbngcell0, so the lookup order does not follow the index.
        topBtns = ObjectUtil.Find<UIGroup>("topBtns", root);
        tbngcell2 = ObjectUtil.Find<TabRender>("topBtns/tbngcell2", root);
        tbngcell1 = ObjectUtil.Find<TabRender>("topBtns/tbngcell1", root);
        tbngcell0 = ObjectUtil.Find<TabRender>("topBtns/tbngcell0", root);
        // options holds six page contents, fetched in the order 3, 4, 5, 0, 1, 2. Each one must
        // exist under options in the prefab.
        options = ObjectUtil.Find<UIGroup>("options", root);
        pagegcell3 = ObjectUtil.Find<UIGroupContents>("options/pagegcell3", root);
        pagegcell4 = ObjectUtil.Find<UIGroupContents>("options/pagegcell4", root);
        pagegcell5 = ObjectUtil.Find<UIGroupContents>("options/pagegcell5", root);
        pagegcell0 = ObjectUtil.Find<UIGroupContents>("options/pagegcell0", root);
        pagegcell1 = ObjectUtil.Find<UIGroupContents>("options/pagegcell1", root);
        pagegcell2 = ObjectUtil.Find<UIGroupContents>("options/pagegcell2", root);
        // cancelBN and addBN follow the same pattern: a listener is added only when the button is
        // found.
        cancelBN = ObjectUtil.Find<UIZoomButton>("cancelBN", root);
        if (null != cancelBN)
        {
            cancelBNListener = UIEventListener.Get(cancelBN.gameObject);
            cancelBNListener.onClick = this.ButtonClickHandler;
        }
        addBN = ObjectUtil.Find<UIZoomButton>("addBN", root);
        if (null != addBN)
        {
            addBNListener = UIEventListener.Get(addBN.gameObject);
            addBNListener.onClick = this.ButtonClickHandler;
        }
        numTxt = ObjectUtil.Find<UILabel>("numTxt", root);
        // talentPic and tooltip are held as plain Transforms, and the tooltip's text is reached
        // through tooltipDesc, its child.
        talentPic = ObjectUtil.Find<UnityEngine.Transform>("talentPic", root);
        tooltip = ObjectUtil.Find<UnityEngine.Transform>("tooltip", root);
        tooltipDesc = ObjectUtil.Find<UILabel>("tooltip/tooltipDesc", root);
        // The return button sits under a child named Sprite.
        btnReturn = ObjectUtil.Find<UIZoomButton>("Sprite/btnReturn", root);
        if (null != btnReturn)
        {
            btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
            btnReturnListener.onClick = this.ButtonClickHandler;
        }
        tipsTxt = ObjectUtil.Find<UILabel>("tipsTxt", root);


        // This is called after the last lookup, so the base setup runs with every field assigned.
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Clears each widget and group field in declaration order, then calls the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        this.ruleBN = null;
        this.resetBN = null;
        this.saveBN = null;
        this.topBtns = null;
        this.tbngcell2 = null;
        this.tbngcell1 = null;
        this.tbngcell0 = null;
        this.options = null;
        this.pagegcell3 = null;
        this.pagegcell4 = null;
        this.pagegcell5 = null;
        this.pagegcell0 = null;
        this.pagegcell1 = null;
        this.pagegcell2 = null;
        this.cancelBN = null;
        this.addBN = null;
        this.numTxt = null;
        this.talentPic = null;
        this.tooltip = null;
        this.tooltipDesc = null;
        this.btnReturn = null;
        this.tipsTxt = null;
        base.OnCellDestroyed();
    }
}
