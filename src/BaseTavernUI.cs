/*
 * Binds a four-slot selection screen to its prefab. It finds an NPC group with a label, a mesh and
 * a mask, and four "wine" slots under MainGroup. Each slot has a name, a description, a price, a
 * button and a bottle sprite. Slots 1 and 3 also carry a tip label, and slot 4 carries a second
 * price label and a label background. The four slot buttons and the return button all feed the
 * inherited ButtonClickHandler, which receives the clicked GameObject. Initialite fills everything
 * before base initialisation runs, and OnCellDestroyed clears it.
 */
using UnityEngine;
public class BaseTavernUI : UIBase
{ 
    public UITexture bg;
    public UILabel npcLabel;
    public UnityEngine.MeshFilter leftnpc;
    public UIWidget npcMask;
    public UILabel name1;
    public UILabel desc1;
    public UILabel tip1;
    public UILabel priceLabel1;
    public UIZoomButton button1;
    public UIEventListener button1Listener;
    public UISprite bottle1;
    public UILabel name2;
    public UILabel desc2;
    public UILabel priceLabel2;
    public UIZoomButton button2;
    public UIEventListener button2Listener;
    public UISprite bottle2;
    public UILabel name3;
    public UILabel desc3;
    public UILabel tip3;
    public UILabel priceLabel3;
    public UIZoomButton button3;
    public UIEventListener button3Listener;
    public UISprite bottle3;
    public UILabel name4;
    public UILabel desc4;
    public UILabel priceLabel4;
    public UIZoomButton button4;
    public UIEventListener button4Listener;
    public UISprite bottle4;
    public UILabel priceLabel5;
    public UnityEngine.Transform labelBg2;
    public UIZoomButton btnReturn;
    public UIEventListener btnReturnListener;
    public UIWidget target;
    /// <summary>
    /// Order matters only in one respect: base.Initialite runs after every lookup and listener
    /// hookup. Within the body, each button's listener is set up right after that button is found.
    /// </summary>
    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        UnityEngine.Transform transform = this.transform;
        // Uses assetId when it is set. Otherwise it loads the default TavernUI prefab, which must
        // contain all the child paths used below.
        LoadUIPrefab(assetId != null ? assetId : "UI/UIPrefabs/TavernUI", transform, true);
        bg = ObjectUtil.Find<UITexture>("bg", transform);
        npcLabel = ObjectUtil.Find<UILabel>("npcGroup/NpcLabel", transform);
        // leftnpc is a MeshFilter rather than an NGUI widget, so any changes to it go through the
        // mesh and not through widget properties.
        leftnpc = ObjectUtil.Find<UnityEngine.MeshFilter>("npcGroup/leftnpc", transform);
        npcMask = ObjectUtil.Find<UIWidget>("npcGroup/npcMask", transform);
        // Each slot's children sit under "MainGroup/wineN" and carry the slot number in their own
        // names. A new slot would need both parts of the path to match.
        name1 = ObjectUtil.Find<UILabel>("MainGroup/wine1/Name1", transform);
        desc1 = ObjectUtil.Find<UILabel>("MainGroup/wine1/Desc1", transform);
        // Only slots 1 and 3 have a tip label, so tip2 and tip4 do not exist.
        tip1 = ObjectUtil.Find<UILabel>("MainGroup/wine1/tip1", transform);
        priceLabel1 = ObjectUtil.Find<UILabel>("MainGroup/wine1/PriceLabel1", transform);
        button1 = ObjectUtil.Find<UIZoomButton>("MainGroup/wine1/Button1", transform);
        // Wiring is skipped when the lookup yields no button, and button1Listener then stays
        // unassigned.
        if (null != button1)
        {
            button1Listener = UIEventListener.Get(button1.gameObject);
            // Assigning onClick overwrites any earlier click delegate on this GameObject's
            // listener.
            button1Listener.onClick = this.ButtonClickHandler;
        }
        bottle1 = ObjectUtil.Find<UISprite>("MainGroup/wine1/Bottle1", transform);
        name2 = ObjectUtil.Find<UILabel>("MainGroup/wine2/Name2", transform);
        desc2 = ObjectUtil.Find<UILabel>("MainGroup/wine2/Desc2", transform);
        priceLabel2 = ObjectUtil.Find<UILabel>("MainGroup/wine2/PriceLabel2", transform);
        button2 = ObjectUtil.Find<UIZoomButton>("MainGroup/wine2/Button2", transform);
        if (null != button2)
        {
            button2Listener = UIEventListener.Get(button2.gameObject);
            button2Listener.onClick = this.ButtonClickHandler;
        }
        bottle2 = ObjectUtil.Find<UISprite>("MainGroup/wine2/Bottle2", transform);
        name3 = ObjectUtil.Find<UILabel>("MainGroup/wine3/Name3", transform);
        desc3 = ObjectUtil.Find<UILabel>("MainGroup/wine3/Desc3", transform);
        tip3 = ObjectUtil.Find<UILabel>("MainGroup/wine3/tip3", transform);
        priceLabel3 = ObjectUtil.Find<UILabel>("MainGroup/wine3/PriceLabel3", transform);
        button3 = ObjectUtil.Find<UIZoomButton>("MainGroup/wine3/Button3", transform);
        if (null != button3)
        {
            button3Listener = UIEventListener.Get(button3.gameObject);
            button3Listener.onClick = this.ButtonClickHandler;
        }
        bottle3 = ObjectUtil.Find<UISprite>("MainGroup/wine3/Bottle3", transform);
        name4 = ObjectUtil.Find<UILabel>("MainGroup/wine4/Name4", transform);
        desc4 = ObjectUtil.Find<UILabel>("MainGroup/wine4/Desc4", transform);
        priceLabel4 = ObjectUtil.Find<UILabel>("MainGroup/wine4/PriceLabel4", transform);
        button4 = ObjectUtil.Find<UIZoomButton>("MainGroup/wine4/Button4", transform);
        if (null != button4)
        {
            button4Listener = UIEventListener.Get(button4.gameObject);
            button4Listener.onClick = this.ButtonClickHandler;
        }
        bottle4 = ObjectUtil.Find<UISprite>("MainGroup/wine4/Bottle4", transform);
        // priceLabel5 and labelBg2 belong to slot 4, even though the number 5 follows no slot.
        priceLabel5 = ObjectUtil.Find<UILabel>("MainGroup/wine4/PriceLabel5", transform);
        labelBg2 = ObjectUtil.Find<UnityEngine.Transform>("MainGroup/wine4/LabelBg2", transform);
        // The return button sits under "Sprite", not under MainGroup, but it shares the same click
        // handler as the slot buttons.
        btnReturn = ObjectUtil.Find<UIZoomButton>("Sprite/btnReturn", transform);
        if (null != btnReturn)
        {
            btnReturnListener = UIEventListener.Get(btnReturn.gameObject);
            btnReturnListener.onClick = this.ButtonClickHandler;
        }
        // target is found under the "forward" container and is not tied to any slot.
        target = ObjectUtil.Find<UIWidget>("forward/target", transform);
        base.Initialite(buttonType, tips);
    }
    /// <summary>
    /// Clears each component reference, then calls the base teardown last.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        bg = null;
        npcLabel = null;
        leftnpc = null;
        npcMask = null;
        name1 = null;
        desc1 = null;
        tip1 = null;
        priceLabel1 = null;
        button1 = null;
        bottle1 = null;
        name2 = null;
        desc2 = null;
        priceLabel2 = null;
        button2 = null;
        bottle2 = null;
        name3 = null;
        desc3 = null;
        tip3 = null;
        priceLabel3 = null;
        button3 = null;
        bottle3 = null;
        name4 = null;
        desc4 = null;
        priceLabel4 = null;
        button4 = null;
        bottle4 = null;
        priceLabel5 = null;
        labelBg2 = null;
        btnReturn = null;
        target = null;
        base.OnCellDestroyed();
    }
}
