/// <summary>
/// Binds the hero info panel to its prefab. Initialite stores a tooltip, a scroll bar, a five-tab
/// option group and two looping lists, and wires the rule and close buttons to ButtonClickHandler.
/// Each list gets its own cell prefab path, but both report cell refreshes to the same
/// OnContentUpdate, so that handler serves both lists. OnCellDestroyed clears the references before
/// base cleanup.
/// </summary>
public class BaseHeroInfoPanel : UIBase
{
    public UITooltip tooltip;
    public UIScrollBar scrollBar;
    public UIGroup options;
    public TabRender bn0gcell0;
    public TabRender bn1gcell1;
    public TabRender bn2gcell2;
    public TabRender bn3gcell3;
    public TabRender bn4gcell4;
    public UILoopDraggablePanel ownList;
    public UnityEngine.Transform skillListSpt;
    public UILoopDraggablePanel skillList;
    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;


    protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		var trans = this.transform;
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/HeroInfoPanel", trans, true);
		tooltip = ObjectUtil.Find<UITooltip>("Tooltip", trans);
		scrollBar = ObjectUtil.Find<UIScrollBar>("ScrollBar", trans);
		options = ObjectUtil.Find<UIGroup>("options", trans);
		bn0gcell0 = ObjectUtil.Find<TabRender>("options/bn0gcell0", trans);
		bn1gcell1 = ObjectUtil.Find<TabRender>("options/bn1gcell1", trans);
		bn2gcell2 = ObjectUtil.Find<TabRender>("options/bn2gcell2", trans);
		bn3gcell3 = ObjectUtil.Find<TabRender>("options/bn3gcell3", trans);
		bn4gcell4 = ObjectUtil.Find<TabRender>("options/bn4gcell4", trans);
		ownList = ObjectUtil.Find<UILoopDraggablePanel>("ownList", trans);
		// There is no null guard here. ownList must exist in the prefab, or setting PrefabPath
		// throws and the rest of setup, including base.Initialite, never runs.
		ownList.PrefabPath = "Cell/HeroInfoPanel_OwnList_Cell";
		ownList.onContentUpdate += OnContentUpdate;
		skillListSpt = ObjectUtil.Find<UnityEngine.Transform>("skillListSpt", trans);
		skillList = ObjectUtil.Find<UILoopDraggablePanel>("skillListSpt/skillList", trans);
		skillList.PrefabPath = "Cell/HeroInfoPanel_SkillList_Cell";
		// Using += adds to any existing subscribers. Because both lists feed the same
		// OnContentUpdate, that handler has to work for either list.
		skillList.onContentUpdate += OnContentUpdate;
		ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", trans);
		if(ruleBN != null)
		{
			ruleBNListener = UIEventListener.Get(ruleBN.gameObject);
			ruleBNListener.onClick = ButtonClickHandler;
		}
		closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", trans);
		if(closeBN != null)
		{
			closeBNListener = UIEventListener.Get(closeBN.gameObject);
			closeBNListener.onClick = ButtonClickHandler;
		}
		base.Initialite(buttonType, tips);
	}

    protected override void OnCellDestroyed()
    {
        tooltip = null;
        scrollBar = null;
        options = null;
        bn0gcell0 = null;
        bn1gcell1 = null;
        bn2gcell2 = null;
        bn3gcell3 = null;
        bn4gcell4 = null;
        ownList = null;
        skillListSpt = null;
        skillList = null;
        ruleBN = null;
        closeBN = null;
		base.OnCellDestroyed();
    }
}
