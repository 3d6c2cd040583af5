/*
 * Builds the view layer of a multi-step popup. It loads a UI prefab under its own transform, looks
 * up each named child widget by a path relative to that transform, and stores it in a public field
 * for subclasses to drive. Widgets are grouped under the step0Spt, step1Spt, step2Spt and
 * stepwarSpt roots, plus shared close, rule and bottom parts. Every button is wired to the one
 * inherited ButtonClickHandler, and both scrolling lists feed the one OnContentUpdate handler.
 * Initialite must run before the fields are read, and OnCellDestroyed clears them again before
 * handing over to the base teardown.
 */
using UnityEngine;

public class BaseChaosgvgPopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public Transform step1Spt;
    public UIZoomButton joinBN;
    public UIEventListener joinBNListener;
    public UILabel tipTxt;
    public UILabel descTxt;
    public UISprite bnspt;
    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;
    public Transform bottomSpt;
    public UIGroup stepGroup;
    public Transform stepwarSpt;
    public UILoopDraggablePanel leftList;
    public UISprite classImg0;
    public UITexture unionIcon0;
    public UISprite classImg1;
    public UITexture unionIcon1;
    public UILoopDraggablePanel rightList;
    public UILabel unionnameLeft;
    public UILabel unionnameRight;
    public UILabel prepareTip;
    public UILabel leftTxt;
    public UIZoomButton refreshBN;
    public UIEventListener refreshBNListener;
    public Transform step2Spt;
    public UILabel descTxt2;
    public UIGroup heroGroup;
    public UILabel formationTxt;
    public UIZoomButton formationBN;
    public UIEventListener formationBNListener;
    public UILabel powerTxt;
    public Transform step0Spt;
    public UILabel startTxt;
    public Transform actorSpt;
    public UILabel addTxt;
    public UITexture actorSpt2;

    /// <summary>
    /// Binds every field in a fixed order: the prefab first, then the child lookups, and the base
    /// setup last.
    /// </summary>
    protected override void Initialite(HomeButtonType buttonType, string tips = null)
    {
        Transform t = this.transform;
        // The prefab is loaded before any lookup because every path below is resolved under t. A
        // null assetId falls back to the default ChaosgvgPopup prefab path; any other value is
        // used as given.
        LoadUIPrefab(this.assetId != null ? this.assetId : "UI/UIPrefabs/ChaosgvgPopup", t, true);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        // Buttons are wired only when found, so a prefab without closeBN leaves both closeBN and
        // closeBNListener unset instead of throwing.
        if (this.closeBN != null)
        {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            // Assigning with = replaces any onClick already on that object's listener; every
            // button in this class is given the same ButtonClickHandler.
            this.closeBNListener.onClick = this.ButtonClickHandler;
        }
        this.step1Spt = ObjectUtil.Find<Transform>("step1Spt", t);
        this.joinBN = ObjectUtil.Find<UIZoomButton>("step1Spt/joinBN", t);
        if (this.joinBN != null)
        {
            this.joinBNListener = UIEventListener.Get(this.joinBN.gameObject);
            this.joinBNListener.onClick = this.ButtonClickHandler;
        }
        this.tipTxt = ObjectUtil.Find<UILabel>("step1Spt/tipTxt", t);
        this.descTxt = ObjectUtil.Find<UILabel>("step1Spt/descTxt", t);
        this.bnspt = ObjectUtil.Find<UISprite>("step1Spt/bnspt", t);
        this.ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", t);
        if (this.ruleBN != null)
        {
            this.ruleBNListener = UIEventListener.Get(this.ruleBN.gameObject);
            this.ruleBNListener.onClick = this.ButtonClickHandler;
        }
        this.bottomSpt = ObjectUtil.Find<Transform>("bottomSpt", t);
        this.stepGroup = ObjectUtil.Find<UIGroup>("bottomSpt/stepGroup", t);
        this.stepwarSpt = ObjectUtil.Find<Transform>("stepwarSpt", t);
        // Unlike the buttons, leftList is dereferenced with no null check, so the prefab must
        // contain stepwarSpt/leftList or setup stops here with an exception.
        this.leftList = ObjectUtil.Find<UILoopDraggablePanel>("stepwarSpt/leftList", t);
        // PrefabPath names the cell prefab for this list; the left and right lists are given
        // different cell prefabs.
        this.leftList.PrefabPath = "Cell/ChaosgvgPopup_LeftList_Cell";
        // Subscribed with +=, so the handler is added alongside any existing subscribers; running
        // Initialite twice on the same list would subscribe OnContentUpdate twice.
        this.leftList.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        // classImg0 and unionIcon0 sit under leftIcon, while classImg1 and unionIcon1 sit under
        // rightIcon; the 0 and 1 suffixes follow the left and right sides.
        this.classImg0 = ObjectUtil.Find<UISprite>("stepwarSpt/leftIcon/classImg0", t);
        this.unionIcon0 = ObjectUtil.Find<UITexture>("stepwarSpt/leftIcon/unionIcon0", t);
        this.classImg1 = ObjectUtil.Find<UISprite>("stepwarSpt/rightIcon/classImg1", t);
        this.unionIcon1 = ObjectUtil.Find<UITexture>("stepwarSpt/rightIcon/unionIcon1", t);
        this.rightList = ObjectUtil.Find<UILoopDraggablePanel>("stepwarSpt/rightList", t);
        this.rightList.PrefabPath = "Cell/ChaosgvgPopup_RightList_Cell";
        // rightList reports to the same OnContentUpdate as leftList and, like it, must be present
        // in the prefab because it is used without a null check.
        this.rightList.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.unionnameLeft = ObjectUtil.Find<UILabel>("stepwarSpt/unionnameLeft", t);
        this.unionnameRight = ObjectUtil.Find<UILabel>("stepwarSpt/unionnameRight", t);
        this.prepareTip = ObjectUtil.Find<UILabel>("stepwarSpt/prepareTip", t);
        this.leftTxt = ObjectUtil.Find<UILabel>("stepwarSpt/leftTxt", t);
        // refreshBN lives under stepwarSpt and gets the same shared click handler as the other
        // buttons.
        this.refreshBN = ObjectUtil.Find<UIZoomButton>("stepwarSpt/refreshBN", t);
        if (this.refreshBN != null)
        {
            this.refreshBNListener = UIEventListener.Get(this.refreshBN.gameObject);
            this.refreshBNListener.onClick = this.ButtonClickHandler;
        }
        this.step2Spt = ObjectUtil.Find<Transform>("step2Spt", t);
        this.descTxt2 = ObjectUtil.Find<UILabel>("step2Spt/descTxt2", t);
        this.heroGroup = ObjectUtil.Find<UIGroup>("step2Spt/heroGroup", t);
        this.formationTxt = ObjectUtil.Find<UILabel>("step2Spt/formationTxt", t);
        this.formationBN = ObjectUtil.Find<UIZoomButton>("step2Spt/formationBN", t);
        if (this.formationBN != null)
        {
            this.formationBNListener = UIEventListener.Get(this.formationBN.gameObject);
            this.formationBNListener.onClick = this.ButtonClickHandler;
        }
        this.powerTxt = ObjectUtil.Find<UILabel>("step2Spt/powerTxt", t);
        // step0Spt and actorSpt are top-level roots like step1Spt and step2Spt; only their labels
        // and texture are bound, and no buttons are wired under them.
        this.step0Spt = ObjectUtil.Find<Transform>("step0Spt", t);
        this.startTxt = ObjectUtil.Find<UILabel>("step0Spt/startTxt", t);
        this.actorSpt = ObjectUtil.Find<Transform>("actorSpt", t);
        this.addTxt = ObjectUtil.Find<UILabel>("actorSpt/addTxt", t);
        this.actorSpt2 = ObjectUtil.Find<UITexture>("actorSpt/actorSpt2", t);
        // Base setup runs only after every field is bound, so any base logic that reads these
        // fields during setup sees them set.
        base.Initialite(buttonType, tips);
    }

    /// <summary>
    /// Drops the references to the bound widgets so the destroyed cell no longer holds them, then
    /// hands over to the base teardown.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        // Only the widget fields are cleared here; the listener fields and the list subscriptions
        // are left as they are.
        this.closeBN = null;
        this.step1Spt = null;
        this.joinBN = null;
        this.tipTxt = null;
        this.descTxt = null;
        this.bnspt = null;
        this.ruleBN = null;
        this.bottomSpt = null;
        this.stepGroup = null;
        this.stepwarSpt = null;
        this.leftList = null;
        this.classImg0 = null;
        this.unionIcon0 = null;
        this.classImg1 = null;
        this.unionIcon1 = null;
        this.rightList = null;
        this.unionnameLeft = null;
        this.unionnameRight = null;
        this.prepareTip = null;
        this.leftTxt = null;
        this.refreshBN = null;
        this.step2Spt = null;
        this.descTxt2 = null;
        this.heroGroup = null;
        this.formationTxt = null;
        this.formationBN = null;
        this.powerTxt = null;
        this.step0Spt = null;
        this.startTxt = null;
        this.actorSpt = null;
        this.addTxt = null;
        this.actorSpt2 = null;
        // The base teardown runs last, after this class has released its own references.
        base.OnCellDestroyed();
    }
}
