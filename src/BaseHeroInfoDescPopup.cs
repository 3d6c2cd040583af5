/// <summary>
/// Binds the hero detail popup to its prefab. Initialite loads the layout, looks up each named
/// child into a public field, and points every button it finds at the shared ButtonClickHandler
/// before handing control to the base setup. The fields cover a header with level, experience and
/// soul bars, a card area, a scrolling info text area, and a skill area with a second panel that
/// holds a buy button. They also cover a model loader with its anchor, an equipment group under a
/// Forward panel, and left and right buttons. OnCellDestroyed drops the widget references again, so
/// Initialite must run before any field is read, and until then each one is null.
/// </summary>
public class BaseHeroInfoDescPopup : UIBase
{
    /// <summary>
    /// 进阶品阶
    /// </summary>
    public UIZoomButton rankupBN;
    /// <summary>
    /// Set in Initialite only when rankupBN is found, otherwise it stays null, so any code using a
    /// listener field must allow for null.
    /// </summary>
    public UIEventListener rankupBNListener;
    /// <summary>
    /// 品阶升阶/升星按钮自动切换
    /// </summary>
    public UIGroup bottomBtns;
    public TabRender btn3;
    public TabRender btn1;
    public TabRender btn2;
    public UIZoomButton starupBN;
    public UIEventListener starupBNListener;
    public UILabel exptipTxt;
    public UILabel soulnumTxt;
    public UIZoomButton addExpBN;
    public UIEventListener addExpBNListener;
    public UIZoomButton addSoulBN;
    public UIEventListener addSoulBNListener;
    /// <summary>
    /// 国籍图标
    /// </summary>
    public UISprite countryIcon;
    /// <summary>
    /// 魂格进度
    /// </summary>
    public UISlider soulBar;
    /// <summary>
    /// 经验进度
    /// </summary>
    public UISlider expBar;
    public UILabel expTxt;
    public UILabel lvTxt;
    /// <summary>
    /// 英雄名
    /// </summary>
    public UILabel nameTxt;
    /// <summary>
    /// 战斗力
    /// </summary>
    public UILabel powerTxt;
    public UIZoomButton closeBtn;
    public UIEventListener closeBtnListener;
    public UILabel countryTxt;
    /// <summary>
    /// 品阶图标
    /// </summary>
    public UISprite rankSpt;
    /// <summary>
    /// 卡牌区
    /// </summary>
    public UnityEngine.Transform cardSpt;
    /// <summary>
    /// heroCard, nameTxt2, heroStar1, heroImage, the skill icon group and cardIcon are all found
    /// under cardSpt. Of the two name labels with the same description, nameTxt sits at the root
    /// and nameTxt2 sits inside the card.
    /// </summary>
    public UITexture heroCard;
    /// <summary>
    /// 英雄名
    /// </summary>
    public UILabel nameTxt2;
    /// <summary>
    /// There are two star widgets: heroStar1 inside the card area and heroStar under the Forward
    /// panel.
    /// </summary>
    public UIHeroStar heroStar1;
    public UITexture heroImage;
    public UIGroup skillIconShow;
    /// <summary>
    /// These four are fetched directly as UIEventListener components rather than through
    /// UIEventListener.Get. Each one stays null unless the prefab object already carries that
    /// component, and no click handler is attached to them here.
    /// </summary>
    public UIEventListener skillIcongcell2;
    public UIEventListener skillIcongcell3;
    public UIEventListener skillIcongcell0;
    public UIEventListener skillIcongcell1;
    public UISprite cardIcon;
    /// <summary>
    /// 介绍信息区
    /// </summary>
    public UnityEngine.Transform infoSpt;
    /// <summary>
    /// 势力+资历
    /// </summary>
    public UILabel infoTxt1;
    /// <summary>
    /// 出处
    /// </summary>
    public UILabel infoTxt2;
    public UILabel descInfoTxt;
    public UILabel propertyTxt;
    public UnityEngine.Transform swornSpt;
    public UILabel swornTxt;
    /// <summary>
    /// 誓约
    /// </summary>
    public UILabel swornTitle;
    public UnityEngine.Transform cvSpt;
    /// <summary>
    /// 配置人名
    /// </summary>
    public UILabel cvTxt;
    /// <summary>
    /// CV
    /// </summary>
    public UILabel infoTxt3;
    /// <summary>
    /// 技能区
    /// </summary>
    public UnityEngine.Transform skillSpt;
    /// <summary>
    /// 统帅技能
    /// </summary>
    public UILabel skillTxt;
    public UIGroup skillGroup;
    /// <summary>
    /// The four skill cells are found one by one under skillGroup. Their declaration order 2, 3, 0,
    /// 1 has no effect, because each lookup is independent.
    /// </summary>
    public UIGroupContents skillgcell2;
    public UIGroupContents skillgcell3;
    public UIGroupContents skillgcell0;
    public UIGroupContents skillgcell1;
    public UnityEngine.Transform nullskillSpt;
    public UIZoomButton buyPointBN;
    public UIEventListener buyPointBNListener;
    /// <summary>
    /// 统帅技能 VIP X 解锁
    /// </summary>
    public UILabel skillTxt2;
    public UIActorLoader heroActor;
    /// <summary>
    /// 模型绑定点
    /// </summary>
    public UnityEngine.Transform tarPos;
    /// <summary>
    /// The equipment group with its six cells, heroStar, testspt and the tooltip are all looked up
    /// beneath this Forward panel.
    /// </summary>
    public UIPanel forward;
    public UIGroup equipGroup;
    public UIGroupContents equipgcell3;
    public UIGroupContents equipgcell4;
    public UIGroupContents equipgcell5;
    public UIGroupContents equipgcell0;
    public UIGroupContents equipgcell1;
    public UIGroupContents equipgcell2;
    public UIHeroStar heroStar;
    /// <summary>
    /// 装备图标
    /// </summary>
    public UISprite testspt;
    public UITooltip tooltip;
    public UIZoomButton leftBN;
    public UIEventListener leftBNListener;
    public UIZoomButton rightBN;
    public UIEventListener rightBNListener;
    /// <summary>
    /// 统帅技能红点
    /// </summary>
    public UISprite skillFlag;


    /// <summary>
    /// Call this once before using any field. Every lookup is a path relative to this transform, so
    /// it depends on LoadUIPrefab having placed the layout beneath it first.
    /// </summary>
    protected override void Initialite(HomeButtonType buttonType, string tips = null)
	{
		var trans = this.transform;
		// When assetId is null the default popup prefab is used. Any other assetId must supply a
		// prefab with the same child names, or the lookups below leave their fields null.
		LoadUIPrefab(assetId ?? "UI/UIPrefabs/HeroInfoDescPopup", trans, true);
		// Lookups go by name path. A miss yields null instead of stopping setup, as the guard on
		// the next line shows.
		rankupBN = ObjectUtil.Find<UIZoomButton>("RankupBN", trans);
		// With this guard, a prefab without the button skips the wiring instead of throwing on
		// gameObject.
		if(rankupBN != null)
		{
			// UIEventListener.Get adds the listener component when the object lacks one, so the
			// listener returned here is not null.
			rankupBNListener = UIEventListener.Get(rankupBN.gameObject);
			// Plain assignment replaces any handler already on the listener. Every button in this
			// popup shares ButtonClickHandler, which receives the clicked GameObject and must use
			// it to tell the buttons apart.
			rankupBNListener.onClick = ButtonClickHandler;
		}
		bottomBtns = ObjectUtil.Find<UIGroup>("bottomBtns", trans);
		// Paths like "bottomBtns/btn3" resolve from the root transform rather than from the
		// bottomBtns field, so the tabs are found even if the group lookup returned null.
		btn3 = ObjectUtil.Find<TabRender>("bottomBtns/btn3", trans);
		btn1 = ObjectUtil.Find<TabRender>("bottomBtns/btn1", trans);
		btn2 = ObjectUtil.Find<TabRender>("bottomBtns/btn2", trans);
		starupBN = ObjectUtil.Find<UIZoomButton>("starupBN", trans);
		if(starupBN != null)
		{
			starupBNListener = UIEventListener.Get(starupBN.gameObject);
			starupBNListener.onClick = ButtonClickHandler;
		}
		exptipTxt = ObjectUtil.Find<UILabel>("exptipTxt", trans);
		soulnumTxt = ObjectUtil.Find<UILabel>("soulnumTxt", trans);
		addExpBN = ObjectUtil.Find<UIZoomButton>("addExpBN", trans);
		if(addExpBN != null)
		{
			addExpBNListener = UIEventListener.Get(addExpBN.gameObject);
			addExpBNListener.onClick = ButtonClickHandler;
		}
		addSoulBN = ObjectUtil.Find<UIZoomButton>("addSoulBN", trans);
		if(addSoulBN != null)
		{
			addSoulBNListener = UIEventListener.Get(addSoulBN.gameObject);
			addSoulBNListener.onClick = ButtonClickHandler;
		}
		countryIcon = ObjectUtil.Find<UISprite>("countryIcon", trans);
		soulBar = ObjectUtil.Find<UISlider>("soulBar", trans);
		expBar = ObjectUtil.Find<UISlider>("expBar", trans);
		expTxt = ObjectUtil.Find<UILabel>("expTxt", trans);
		lvTxt = ObjectUtil.Find<UILabel>("LvTxt", trans);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", trans);
		powerTxt = ObjectUtil.Find<UILabel>("powerTxt", trans);
		closeBtn = ObjectUtil.Find<UIZoomButton>("CloseBtn", trans);
		if(closeBtn != null)
		{
			closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
			closeBtnListener.onClick = ButtonClickHandler;
		}
		countryTxt = ObjectUtil.Find<UILabel>("countryTxt", trans);
		rankSpt = ObjectUtil.Find<UISprite>("rankSpt", trans);
		cardSpt = ObjectUtil.Find<UnityEngine.Transform>("cardSpt", trans);
		heroCard = ObjectUtil.Find<UITexture>("cardSpt/heroCard", trans);
		nameTxt2 = ObjectUtil.Find<UILabel>("cardSpt/nameTxt2", trans);
		heroStar1 = ObjectUtil.Find<UIHeroStar>("cardSpt/heroStar1", trans);
		heroImage = ObjectUtil.Find<UITexture>("cardSpt/heroImage", trans);
		skillIconShow = ObjectUtil.Find<UIGroup>("cardSpt/skillIconShow", trans);
		skillIcongcell2 = ObjectUtil.Find<UIEventListener>("cardSpt/skillIconShow/skillIcongcell2", trans);
		skillIcongcell3 = ObjectUtil.Find<UIEventListener>("cardSpt/skillIconShow/skillIcongcell3", trans);
		skillIcongcell0 = ObjectUtil.Find<UIEventListener>("cardSpt/skillIconShow/skillIcongcell0", trans);
		skillIcongcell1 = ObjectUtil.Find<UIEventListener>("cardSpt/skillIconShow/skillIcongcell1", trans);
		cardIcon = ObjectUtil.Find<UISprite>("cardSpt/cardIcon", trans);
		infoSpt = ObjectUtil.Find<UnityEngine.Transform>("infoSpt", trans);
		// The four info labels sit under a scrollPanel child of infoSpt. That scroll panel itself
		// is not stored in any field.
		infoTxt1 = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/infoTxt1", trans);
		infoTxt2 = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/infoTxt2", trans);
		descInfoTxt = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/descInfoTxt", trans);
		propertyTxt = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/propertyTxt", trans);
		swornSpt = ObjectUtil.Find<UnityEngine.Transform>("infoSpt/scrollPanel/swornSpt", trans);
		swornTxt = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/swornSpt/swornTxt", trans);
		swornTitle = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/swornSpt/swornTitle", trans);
		cvSpt = ObjectUtil.Find<UnityEngine.Transform>("infoSpt/scrollPanel/cvSpt", trans);
		cvTxt = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/cvSpt/cvTxt", trans);
		infoTxt3 = ObjectUtil.Find<UILabel>("infoSpt/scrollPanel/cvSpt/infoTxt3", trans);
		skillSpt = ObjectUtil.Find<UnityEngine.Transform>("skillSpt", trans);
		skillTxt = ObjectUtil.Find<UILabel>("skillSpt/skillTxt", trans);
		skillGroup = ObjectUtil.Find<UIGroup>("skillSpt/skillGroup", trans);
		skillgcell2 = ObjectUtil.Find<UIGroupContents>("skillSpt/skillGroup/skillgcell2", trans);
		skillgcell3 = ObjectUtil.Find<UIGroupContents>("skillSpt/skillGroup/skillgcell3", trans);
		skillgcell0 = ObjectUtil.Find<UIGroupContents>("skillSpt/skillGroup/skillgcell0", trans);
		skillgcell1 = ObjectUtil.Find<UIGroupContents>("skillSpt/skillGroup/skillgcell1", trans);
		nullskillSpt = ObjectUtil.Find<UnityEngine.Transform>("skillSpt/nullskillSpt", trans);
		// buyPointBN and skillTxt2 live inside nullskillSpt, so deactivating that transform also
		// hides them.
		buyPointBN = ObjectUtil.Find<UIZoomButton>("skillSpt/nullskillSpt/buyPointBN", trans);
		if(buyPointBN != null)
		{
			buyPointBNListener = UIEventListener.Get(buyPointBN.gameObject);
			buyPointBNListener.onClick = ButtonClickHandler;
		}
		skillTxt2 = ObjectUtil.Find<UILabel>("skillSpt/nullskillSpt/skillTxt2", trans);
		heroActor = ObjectUtil.Find<UIActorLoader>("heroActor", trans);
		tarPos = ObjectUtil.Find<UnityEngine.Transform>("tarPos", trans);
		forward = ObjectUtil.Find<UIPanel>("Forward", trans);
		// Each equipment cell from equipgcell0 to equipgcell5 is looked up separately under
		// Forward/equipGroup.
		equipGroup = ObjectUtil.Find<UIGroup>("Forward/equipGroup", trans);
		equipgcell3 = ObjectUtil.Find<UIGroupContents>("Forward/equipGroup/equipgcell3", trans);
		equipgcell4 = ObjectUtil.Find<UIGroupContents>("Forward/equipGroup/equipgcell4", trans);
		equipgcell5 = ObjectUtil.Find<UIGroupContents>("Forward/equipGroup/equipgcell5", trans);
		equipgcell0 = ObjectUtil.Find<UIGroupContents>("Forward/equipGroup/equipgcell0", trans);
		equipgcell1 = ObjectUtil.Find<UIGroupContents>("Forward/equipGroup/equipgcell1", trans);
		equipgcell2 = ObjectUtil.Find<UIGroupContents>("Forward/equipGroup/equipgcell2", trans);
		heroStar = ObjectUtil.Find<UIHeroStar>("Forward/heroStar", trans);
		testspt = ObjectUtil.Find<UISprite>("Forward/testspt", trans);
		tooltip = ObjectUtil.Find<UITooltip>("Forward/Tooltip", trans);
		// The left and right buttons are wired to the same ButtonClickHandler as the rest, so they
		// are told apart only by the GameObject passed in.
		leftBN = ObjectUtil.Find<UIZoomButton>("leftBN", trans);
		if(leftBN != null)
		{
			leftBNListener = UIEventListener.Get(leftBN.gameObject);
			leftBNListener.onClick = ButtonClickHandler;
		}
		rightBN = ObjectUtil.Find<UIZoomButton>("rightBN", trans);
		if(rightBN != null)
		{
			rightBNListener = UIEventListener.Get(rightBN.gameObject);
			rightBNListener.onClick = ButtonClickHandler;
		}
		skillFlag = ObjectUtil.Find<UISprite>("skillFlag", trans);
		// Base setup runs only after every lookup and handler assignment. Moving it earlier would
		// let base logic run while these fields are still null.
		base.Initialite(buttonType, tips);
	}

    /// <summary>
    /// Clears the widget fields so this instance no longer refers to the destroyed objects. The
    /// base cleanup runs after the fields are cleared.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        rankupBN = null;
        bottomBtns = null;
        btn3 = null;
        btn1 = null;
        btn2 = null;
        starupBN = null;
        exptipTxt = null;
        soulnumTxt = null;
        addExpBN = null;
        addSoulBN = null;
        countryIcon = null;
        soulBar = null;
        expBar = null;
        expTxt = null;
        lvTxt = null;
        nameTxt = null;
        powerTxt = null;
        closeBtn = null;
        countryTxt = null;
        rankSpt = null;
        cardSpt = null;
        heroCard = null;
        nameTxt2 = null;
        heroStar1 = null;
        heroImage = null;
        skillIconShow = null;
        skillIcongcell2 = null;
        skillIcongcell3 = null;
        skillIcongcell0 = null;
        skillIcongcell1 = null;
        cardIcon = null;
        infoSpt = null;
        infoTxt1 = null;
        infoTxt2 = null;
        descInfoTxt = null;
        propertyTxt = null;
        swornSpt = null;
        swornTxt = null;
        swornTitle = null;
        cvSpt = null;
        cvTxt = null;
        infoTxt3 = null;
        skillSpt = null;
        skillTxt = null;
        skillGroup = null;
        skillgcell2 = null;
        skillgcell3 = null;
        skillgcell0 = null;
        skillgcell1 = null;
        nullskillSpt = null;
        buyPointBN = null;
        skillTxt2 = null;
        heroActor = null;
        tarPos = null;
        forward = null;
        equipGroup = null;
        equipgcell3 = null;
        equipgcell4 = null;
        equipgcell5 = null;
        equipgcell0 = null;
        equipgcell1 = null;
        equipgcell2 = null;
        heroStar = null;
        testspt = null;
        tooltip = null;
        leftBN = null;
        rightBN = null;
        skillFlag = null;
		base.OnCellDestroyed();
    }
}
