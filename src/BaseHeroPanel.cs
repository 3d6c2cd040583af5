/// <summary>
/// Binds the hero card panel to its prefab. Initialite sets up two looping card lists and a
/// four-tab filter group, and wires the formation and background buttons to ButtonClickHandler.
/// Both lists subscribe to the same update, selection and click handlers, so each handler serves
/// cList and rList alike. The base setup runs last, after all fields are bound.
/// </summary>
public class BaseHeroPanel : UIBase
{
    /// <summary>
    /// 当前启用的卡牌列表
    /// </summary>
    public UILoopDraggablePanel cList;
    /// <summary>
    /// 出战阵型按钮
    /// </summary>
    public UIZoomButton fightBtn;
    public UIEventListener fightBtnListener;
    /// <summary>
    /// 更换背景按钮
    /// </summary>
    public UIZoomButton btnChangeBg;
    public UIEventListener btnChangeBgListener;
    /// <summary>
    /// 武将总卡牌列表
    /// </summary>
    public UILoopDraggablePanel rList;
    /// <summary>
    /// 卡牌筛选按钮
    /// </summary>
    public UIGroup options;
    public TabRender btnAll;
    public TabRender btnFront;
    public TabRender btnMid;
    public TabRender btnBack;


    protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		var trans = this.transform;
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/HeroPanel", trans, true);
		cList = ObjectUtil.Find<UILoopDraggablePanel>("cList", trans);
		// cList is used without a null check, so the prefab must contain it, and a missing list
		// throws before any later field is set.
		cList.PrefabPath = "Cell/HeroPanel_CList_Cell";
		cList.onContentUpdate += OnContentUpdate;
		// Using += adds these handlers alongside any already present, so running Initialite a
		// second time would subscribe each handler twice to both lists.
		cList.onContentSelected += OnContentSelected;
		cList.onContentClick += OnContentClick;
		fightBtn = ObjectUtil.Find<UIZoomButton>("fightBtn", trans);
		if(fightBtn != null)
		{
			fightBtnListener = UIEventListener.Get(fightBtn.gameObject);
			fightBtnListener.onClick = ButtonClickHandler;
		}
		btnChangeBg = ObjectUtil.Find<UIZoomButton>("BtnChangeBg", trans);
		if(btnChangeBg != null)
		{
			btnChangeBgListener = UIEventListener.Get(btnChangeBg.gameObject);
			btnChangeBgListener.onClick = ButtonClickHandler;
		}
		rList = ObjectUtil.Find<UILoopDraggablePanel>("rList", trans);
		rList.PrefabPath = "Cell/HeroPanel_RList_Cell";
		rList.onContentUpdate += OnContentUpdate;
		rList.onContentSelected += OnContentSelected;
		rList.onContentClick += OnContentClick;
		options = ObjectUtil.Find<UIGroup>("options", trans);
		btnAll = ObjectUtil.Find<TabRender>("options/BtnAll", trans);
		btnFront = ObjectUtil.Find<TabRender>("options/BtnFront", trans);
		btnMid = ObjectUtil.Find<TabRender>("options/BtnMid", trans);
		btnBack = ObjectUtil.Find<TabRender>("options/BtnBack", trans);
		base.Initialite(buttonType, tips);
	}
}
