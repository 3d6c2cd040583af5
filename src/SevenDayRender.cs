/*
 * Draws one day card of the seven-day login reward: the day number, a backdrop for that day, up to
 * two reward icons, and a claim button whose state depends on total login days and on whether the
 * reward was already taken. Pressing an icon shows a tooltip hosted on SevenDayAwardUI, and
 * clicking claim locks the UI and sends the claim RPC.
 */
using UnityEngine;
using System.Collections.Generic;

public class SevenDayRender : UITemplate
{
    private UIZoomButton okBN;

    private UIItemIcon ItemIcon0;

    private UIItemIcon ItemIcon1;

    private UISprite numSpt;

    private UISprite okFlag;

    private UISprite darkShow;

    private UISprite bgt;

    /**item 数据 */
    SevenDaysInfoData dat;

    List<ItemData> listt;

    
    protected override void Initialite()
    {
        base.Initialite();

        var trans = transform;
        this.okBN = ObjectUtil.Find<UIZoomButton>("okBN", trans).GetComponent<UIZoomButton>();
        this.numSpt = ObjectUtil.Find<UISprite>("numSpt", trans).GetComponent<UISprite>();
        this.ItemIcon0 = ObjectUtil.Find<UIItemIcon>("ItemIcon0", trans).GetComponent<UIItemIcon>();
        this.okFlag = ObjectUtil.Find<UISprite>("okFlag", trans).GetComponent<UISprite>();
        this.darkShow = ObjectUtil.Find<UISprite>("darkShow", trans).GetComponent<UISprite>();
        this.ItemIcon1 = ObjectUtil.Find<UIItemIcon>("ItemIcon1", trans).GetComponent<UIItemIcon>();
        this.bgt = ObjectUtil.Find<UISprite>("bgt", trans).GetComponent<UISprite>();
        
        this.okBN.text = Localization.Get("mailRewardGet");//领取
        UIEventListener.Get(okBN.gameObject).onClick = ButtonClickHandler;
        UIEventListener.Get(ItemIcon0.gameObject).onPress = pressHandler1;
        UIEventListener.Get(ItemIcon1.gameObject).onPress = pressHandler2;
        // The backdrop atlas is loaded at setup so OnDataChange can pick the day's sprite by name.
        bgt.atlas = Assets.Load("UIAtlas/7dayAtlas", typeof(UIAtlas), "UIAtlas7dayAtlas") as UIAtlas;
    }

    protected override void OnDataChange(object objData)
    {
        dat = objData as SevenDaysInfoData;
        // Sprite names are built from the day id, so each day needs matching sprites in the atlas.
        numSpt.spriteName = "shanghai-" + dat.id;
        bgt.spriteName = "sevenday-" + dat.id;
        bgt.MakePixelPerfect();
        // Every optional part is hidden first, so nothing set by earlier data on this cell stays
        // visible.
        ItemIcon0.gameObject.SetActive(false);
        ItemIcon1.gameObject.SetActive(false);
        okFlag.gameObject.SetActive(false);
        darkShow.gameObject.SetActive(false);
        listt = dat.getAwardList();
        // Only the first two awards are shown; any further entries are ignored.
        if(listt.Count >= 1)
        {
            setAwardItem(ItemIcon0, listt[0]);
        }
        if (listt.Count >= 2)
        {
            setAwardItem(ItemIcon1, listt[1]);
        }
        
        darkShow.gameObject.SetActive(false);
        // A day past the player's total login days keeps the button visible but gray, e.g. day 5
        // with 3 login days. On a reached day the button hides, and the dark overlay and flag
        // show, once the reward is claimed.
        if(dat.id > Profile.Instance.userExtend.totalLoginDays)//未开启
        {
            okBN.graydisabled = true;
            okBN.gameObject.SetActive(true);
        }
        else//开启
        {
            okBN.graydisabled = false;

            bool isOver = dat.checkGetAwardOver();
            okBN.gameObject.SetActive(!isOver);
            darkShow.gameObject.SetActive(isOver);
            okFlag.gameObject.SetActive(isOver);
        }
    }

    private void setAwardItem(UIItemIcon item, ItemData dat)
    {
        item.UseBigCostIcon = true;
        item.SetIcon(dat);
        item.gameObject.SetActive(true);
        var qualityImg = ObjectUtil.Find<UISprite>("qualityImg", item.transform).GetComponent<UISprite>();
        // Items of type 101 or 102 turn on the quality image inside the icon.
        if(dat.itemType == 101 || dat.itemType == 102)
        {
            qualityImg.gameObject.SetActive(true);
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        if (go == this.okBN.gameObject)
        {
            UIManager.Lock(null);

            new RpcUsergettotalloginreward(dat).GetRequest();
        }
    }

    protected void pressHandler1(GameObject go, bool isPress)
    {
        // Each handler is tied to its own icon, and an icon is shown only when listt has that
        // entry.
        showTooltip(isPress, listt[0]);
    }

    protected void pressHandler2(GameObject go, bool isPress)
    {
        showTooltip(isPress, listt[1]);
    }

    private void showTooltip(bool v, ItemData dat)
    {
        // The returned tooltip is stored back on SevenDayAwardUI, so press and release work on the
        // same tooltip.
        SevenDayAwardUI.instance.itemToolTip = ItemToolTip.Begin(v, SevenDayAwardUI.instance.transform, SevenDayAwardUI.instance.itemToolTip, dat);
    }

    protected override void OnCellDestroyed()
    {
        okBN = null;
        numSpt = null;
        ItemIcon0 = null;
        okFlag = null;
        darkShow = null;
        ItemIcon1 = null;
        base.OnCellDestroyed();
    }
}
