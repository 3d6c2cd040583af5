/*
 * List cell for one hero rune slot: it shows the slot's lock state and name, and the equipped
 * rune's icon or a placeholder. Selection cross-fades selectBackground over background:
 * OnSelectChange starts an alpha tween, and Update enables each widget only while it can be seen.
 */
using UnityEngine;

public class RuneGroupRender : UIZoomButton {

    private UIEventListener btnListener;
    public UISprite icon;
    public UIItemIcon Icon;
    public UISprite isLock;
    private HeroRunePositonData info;
    public UILabel name1;
    public UILabel name2;
    public UIWidget background;
    public UIWidget selectBackground;
    private bool firstSelected = false;
    static float duration = 0.2f;

    public RuneGroupRender()
    {
    }

    protected override void Initialite()
    {
        // Outside play mode this step is skipped, so the selected background keeps its state while
        // the scene is edited.
        if(Application.isPlaying && selectBackground!=null)
        {
            selectBackground.enabled = false;
            selectBackground.alpha = 0f;
        }
        base.Initialite();
        Transform cur = this.transform;
        this.Icon = ObjectUtil.Find<UIItemIcon>("Icon", cur).GetComponent<UIItemIcon>();
        this.icon = ObjectUtil.Find<UISprite>("Icon/Icon", cur).GetComponent<UISprite>();
        this.isLock = ObjectUtil.Find<UISprite>("locked", cur).GetComponent<UISprite>();
        this.name1 = ObjectUtil.Find<UILabel>("backBg/name", cur).GetComponent<UILabel>();
        this.name2 = ObjectUtil.Find<UILabel>("selectBg/name", cur).GetComponent<UILabel>();
        this.btnListener = UIEventListener.Get(this.gameObject);
        this.btnListener.onClick = this.ButtonClickHandler;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
    }

    protected override void OnDataChange(object pro)
    {
        this.info = pro as HeroRunePositonData;
        // Both labels get the same name, so it shows under either background.
        this.isLock.gameObject.SetActive(this.info.isLock == true ? true : false);
        this.name1.text = this.name2.text = this.info.name;

        //然后去判断是否有装备，然后做相应的显示
        if (this.info.getRuneData() == null)
        {
            // An empty slot gets the placeholder sprite on the inner icon; otherwise the whole
            // item icon is set from the rune data.
            this.icon.spriteName = "equip_1";
        }
        else
        {
            //图标的显示

            this.Icon.SetIcon(this.info.getRuneData());
        }
    }

    void Update() {
        if(selectBackground!=null && background!=null)
        {
            // Both widgets are enabled during a fade; at alpha 1 only selectBackground is enabled,
            // and at alpha 0 only background.
            selectBackground.enabled = selectBackground.alpha > 0f;
            background.enabled = selectBackground.alpha < 1f;
        }
    }

    protected override void OnSelectChange(bool selected)
    {
        // The first call snaps to its state with zero duration, so the first state set does not
        // animate; later changes fade over 0.2 seconds.
        float dur = firstSelected ? duration : 0f;
        if (selectBackground != null)
        {
            TweenAlpha.Begin(selectBackground.gameObject, dur, selected ? 1 : 0);
        }
        firstSelected = true;
    }
}
