/// <summary>
/// Sets up a popup from a prefab with close and rule buttons, award labels and icons, a resultSpt
/// group and a groupfailSpt group. resultSpt holds left and right icon groups, two name labels, two
/// win sprites, a tip and a scrolling list. groupfailSpt holds a texture and a label. Initialite
/// finds the parts by child path and wires both buttons to one inherited handler. OnCellDestroyed
/// clears each of the 24 found references.
/// </summary>
public class BaseChaosgvgAwardPopup : UIBase {
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIZoomButton ruleBN;
    public UIEventListener ruleBNListener;
    public UILabel awardTxt;
    public UILabel tipTxt;
    public UILabel awardnumTxt2;
    public UISprite awardIcon2;
    public UILabel awardTxt2;
    public UILabel awardnumTxt1;
    public UISprite awardIcon1;
    public UILabel awardTxt1;
    public UnityEngine.Transform resultSpt;
    public UISprite classImg0;
    public UITexture unionIcon0;
    public UILabel unionnameLeft;
    public UILabel unionnameRight;
    public UILoopDraggablePanel herolist;
    public UISprite classImg1;
    public UITexture unionIcon1;
    public UISprite winSpt2;
    public UISprite winSpt1;
    public UILabel resultTip;
    public UnityEngine.Transform groupfailSpt;
    public UITexture actorSpt;
    public UILabel failTxt;
    public BaseChaosgvgAwardPopup() {
    }
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null) {
        UnityEngine.Transform  a = base.transform;
        this.LoadUIPrefab((assetId == null) ? "UI/UIPrefabs/ChaosgvgAwardPopup" : assetId, a, true);
        this.closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", a);
        if (this.closeBN != null) {
            this.closeBNListener = UIEventListener.Get(this.closeBN.gameObject);
            this.closeBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        this.ruleBN = ObjectUtil.Find<UIZoomButton>("ruleBN", a);
        if (this.ruleBN != null) {
            this.ruleBNListener = UIEventListener.Get(this.ruleBN.gameObject);
            this.ruleBNListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
        }
        // awardTxt and tipTxt are direct children of a. The numbered award labels and icons below
        // sit under a child named Sprite.
        this.awardTxt = ObjectUtil.Find<UILabel>("awardTxt", a);
        this.tipTxt = ObjectUtil.Find<UILabel>("tipTxt", a);
        // The pairs are found 2 before 1, but the number in each field matches its child name, so
        // awardIcon1 is Sprite/awardIcon1.
        this.awardnumTxt2 = ObjectUtil.Find<UILabel>("Sprite/awardnumTxt2", a);
        this.awardIcon2 = ObjectUtil.Find<UISprite>("Sprite/awardIcon2", a);
        this.awardTxt2 = ObjectUtil.Find<UILabel>("Sprite/awardTxt2", a);
        this.awardnumTxt1 = ObjectUtil.Find<UILabel>("Sprite/awardnumTxt1", a);
        this.awardIcon1 = ObjectUtil.Find<UISprite>("Sprite/awardIcon1", a);
        this.awardTxt1 = ObjectUtil.Find<UILabel>("Sprite/awardTxt1", a);
        this.resultSpt = ObjectUtil.Find<UnityEngine.Transform>("resultSpt", a);
        // The index 0 parts sit under leftIcon and the index 1 parts under rightIcon. So classImg0
        // and unionIcon0 belong to the left group, and classImg1 and unionIcon1 to the right.
        this.classImg0 = ObjectUtil.Find<UISprite>("resultSpt/leftIcon/classImg0", a);
        this.unionIcon0 = ObjectUtil.Find<UITexture>("resultSpt/leftIcon/unionIcon0", a);
        this.unionnameLeft = ObjectUtil.Find<UILabel>("resultSpt/unionnameLeft", a);
        this.unionnameRight = ObjectUtil.Find<UILabel>("resultSpt/unionnameRight", a);
        this.herolist = ObjectUtil.Find<UILoopDraggablePanel>("resultSpt/herolist", a);
        // herolist is dereferenced unguarded, so the prefab must hold resultSpt/herolist.
        // Otherwise Initialite throws here, before the base setup.
        this.herolist.PrefabPath = "Cell/ChaosgvgAwardPopup_Herolist_Cell";
        // Subscribes with +=, so each run of Initialite adds another OnContentUpdate call per list
        // update.
        this.herolist.onContentUpdate += new UILoopDraggablePanel.OnContentUpdate(this.OnContentUpdate);
        this.classImg1 = ObjectUtil.Find<UISprite>("resultSpt/rightIcon/classImg1", a);
        this.unionIcon1 = ObjectUtil.Find<UITexture>("resultSpt/rightIcon/unionIcon1", a);
        // Both win sprites are children of resultSpt, so neither can show while resultSpt's object
        // is inactive.
        this.winSpt2 = ObjectUtil.Find<UISprite>("resultSpt/winSpt2", a);
        this.winSpt1 = ObjectUtil.Find<UISprite>("resultSpt/winSpt1", a);
        this.resultTip = ObjectUtil.Find<UILabel>("resultSpt/resultTip", a);
        // groupfailSpt is a second top-level group beside resultSpt. actorSpt and failTxt are its
        // children and cannot show while it is inactive.
        this.groupfailSpt = ObjectUtil.Find<UnityEngine.Transform>("groupfailSpt", a);
        this.actorSpt = ObjectUtil.Find<UITexture>("groupfailSpt/actorSpt", a);
        this.failTxt = ObjectUtil.Find<UILabel>("groupfailSpt/failTxt", a);
        // This call comes last, so the base setup runs with every field above already assigned.
        base.Initialite(buttonType, tips);
    }
    protected override void OnCellDestroyed() {
        this.closeBN = null;
        this.ruleBN = null;
        this.awardTxt = null;
        this.tipTxt = null;
        this.awardnumTxt2 = null;
        this.awardIcon2 = null;
        this.awardTxt2 = null;
        this.awardnumTxt1 = null;
        this.awardIcon1 = null;
        this.awardTxt1 = null;
        this.resultSpt = null;
        this.classImg0 = null;
        this.unionIcon0 = null;
        this.unionnameLeft = null;
        this.unionnameRight = null;
        this.herolist = null;
        this.classImg1 = null;
        this.unionIcon1 = null;
        this.winSpt2 = null;
        this.winSpt1 = null;
        this.resultTip = null;
        this.groupfailSpt = null;
        this.actorSpt = null;
        this.failTxt = null;
        base.OnCellDestroyed();
    }
}
