/*
 * Recharge panel with two tabs: curIndex 0 shows VIP progress with a recharge area, and 1 shows
 * the month card box. The recharge tab switches between the purchase list (list1) and swipeable
 * VIP privilege pages (list2) through IsDetail, which btnFunc toggles. Each purchase sets
 * MainGame.instance.rechargeEntrance, sends RpcUserrechargeflag and calls SDK.TryPurchase; the
 * SDK's PURCHASE event unlocks the UI and shows a tip. Every frame, Update turns list2's scroll
 * position into PageIndex, and pageIndexChange checks its range before setCurrentData fills the
 * VIP headers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

public class RechargeForCHT : BaseRechargeForCHTUI, IForward, IModal {

    /// <summary>
    /// The VIP page shown in list2; it only changes inside pageIndexChange, which stores values in
    /// 0..MaxIndex only.
    /// </summary>
    private int index = 0;
    private bool isDetail = false;
    private int temp = 0;
    public static RechargeForCHT Instance;

    //充值数据
    public ChargeInfoData chargeData;

    /// <summary>
    /// The selected tab; refresh reads it, and TabClickHandler overwrites it from the tab group.
    /// </summary>
    public int curIndex = 0;
    private UIWidget rechargeBox = null;
    private UIWidget monthCardBox = null;
    private UIWidget rechargeForAndriod = null;
    private UIWidget vipTitle = null;
    private UIWidget progressBox = null;
    private List<VipInfoData> staticVipDatas = null;

    public RechargeForCHT()
    {
    }

    /// <summary>
    /// Re-read from the profile on every access, so it reflects the player's current VIP level.
    /// </summary>
    private VipInfoData profile
    {
        get
        {
            return Profile.Instance.user.getVip();
        }
    }
    /// <summary>
    /// The setter does nothing for the current value; other values go to pageIndexChange, which may
    /// reject them and leave the index unchanged.
    /// </summary>
    public int PageIndex
    {
        get { return this.index; }
        set
        {
            if (this.index != value)
            {
                this.pageIndexChange(value);
            }
        }
    }
    public int MaxIndex
    {
        get
        {
            // setCurrentData indexes vipInfoDictionary directly by page index, so the pages
            // 0..MaxIndex are expected to exist as keys.
            return StaticData.Instance.vipInfoDictionary.Count - 1;
        }
    }
    public bool IsDetail
    {
        get
        {
            return this.isDetail;
        }
        set
        {
            if (isDetail != value)
            {
                isDetail = value;
                // Redraws only while a panel instance is live, since Instance is cleared in
                // Terminate.
                if (RechargeForCHT.Instance != null)
                {
                    this.refreshRecharge();
                }
            }
        }
    }

    public List<VipInfoData> VipDatas
    {
        get
        {
            // Built once, on first use, from the dictionary's values in enumeration order, then
            // cached for this panel.
            if (this.staticVipDatas == null)
            {
                this.staticVipDatas = new List<VipInfoData>();
                foreach (var item in StaticData.Instance.vipInfoDictionary)
                {
                    this.staticVipDatas.Add(item.Value);
                }
            }
            return this.staticVipDatas;
        }
    }
    protected override void Initialite()
    {
        Instance = this;
        base.Initialite();
        options.onContentClick += TabClickHandler;
        // Shows the stored tab before refresh draws its contents.
        options.SetSelected(curIndex);
        Transform cur = this.transform;
        this.rechargeBox = ObjectUtil.Find<UIWidget>("RechargeBox", cur);
        this.monthCardBox = ObjectUtil.Find<UIWidget>("MonthCardBox", cur);
        this.rechargeForAndriod = ObjectUtil.Find<UIWidget>("RechargeBox/rechargeForAndriod", cur);
        this.vipTitle = ObjectUtil.Find<UIWidget>("RechargeBox/vipTitle", cur);
        this.progressBox = ObjectUtil.Find<UIWidget>("RechargeBox/vipTitle/progressBox", cur);
        l2.text = Localization.Get("vipL2");
        t1.text = Localization.Get("vipCheck");
        t2.text = Localization.Get("vipCheck");
        bngcell0.label.text = bngcell0.selectLabel.text = Localization.Get("hotActivityTitle5");
        bngcell1.label.text = bngcell1.selectLabel.text = Localization.Get("rechargetForCHTitle7");
        this.list2.needConstrainToNextCell = true;

        //SDK
        SDK.dispatcher.AddEventListener(SDKEvent.PURCHASE, onSDKEvent);

        this.refresh();
    }

    //充值监听
    protected void onSDKEvent(BaseEvent e)
    {
        SDKEvent ev = e as SDKEvent;
        // The UI is unlocked for any event delivered here, and the success tip is shown only for
        // PURCHASE.
        UIManager.Unlock();
        if (ev.Type == SDKEvent.PURCHASE)
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("vipTips4"));
        }
    }

    /// <summary>
    /// A curIndex other than 0 or 1 only updates the tab selection and redraws nothing.
    /// </summary>
    public void refresh()
    {
        this.options.selectIndex = this.curIndex;
        if (this.curIndex == 0)
        {
            this.vipTitle.gameObject.SetActive(true);
            this.rechargeBox.gameObject.SetActive(true);
            this.monthCardBox.gameObject.SetActive(false);
            this.refreshRecharge();
        }
        else if (this.curIndex == 1)
        {
            this.vipTitle.gameObject.SetActive(false);
            this.rechargeBox.gameObject.SetActive(false);
            this.monthCardBox.gameObject.SetActive(true);
            this.refreshMonthCard();
        }
    }

    private void refreshRecharge()
    {
        this.btnFunc.text = Localization.Get("mainCharge");
        this.actionBn2.text = Localization.Get("rechargetForCHTitle6");
        this.vip.text = this.profile.vipLv.ToString();
        // Below VIP 15 the bar shows the gap to the next level: with NextData.recharge 500 and
        // vipExp 320, l1 is formatted with 180, progress is 0.64 and the label reads 320/500. From
        // 15 on, the overLevel text replaces the progress box.
        if (this.profile.vipLv < 15)
        {
            this.nVip.text = this.profile.NextData.vipLv.ToString();
            this.l1.text = string.Format(Localization.Get("vipL1"), this.profile.NextData.recharge - Profile.Instance.user.vipExp);
            this.progress.value = (float)Profile.Instance.user.vipExp / (float)this.profile.NextData.recharge;
            this.progressNum.text = Profile.Instance.user.vipExp.ToString() + "/" + this.profile.NextData.recharge.ToString();
        }
        else
        {
            this.overLevel.text = Localization.Get("vipOverLevel");
            overLevel.gameObject.SetActive(true);
            progressBox.gameObject.SetActive(false);
        }
        // On platform 2, list1 is always hidden and the non-detail view shows the
        // rechargeForAndriod text block; on platform 1, list1 is the non-detail view. Other
        // platform values leave these objects as they were.
        if (MainGame.instance.platform == 2)
        {
            this.list2Stuff.gameObject.SetActive(this.isDetail);
            this.rechargeForAndriod.gameObject.SetActive(!this.isDetail);
            this.list1.gameObject.SetActive(false);
            this.titleAndriod.text = Localization.Get("rechargetForCHTitle9");
            this.descAndriod.text = Localization.Get("rechargetForCHTitle8");
        }
        else if (MainGame.instance.platform == 1)
        {
            this.list1.gameObject.SetActive(!isDetail);
            this.list2Stuff.gameObject.SetActive(this.isDetail);
            this.rechargeForAndriod.gameObject.SetActive(false);
        }
        this.refreshList();
    }
    private void refreshMonthCard()
    {
        int mCardRecharge = Profile.Instance.userExtend.monthCardTimes;
        this.title1.text = Localization.Get("rechargeForCHTTitle1");
        this.title2.text = Localization.Get("rechargeForCHTTitle2");
        this.desc.text = Localization.Get("rechargeForCHTTitle3");
        this.tips.text = string.Format(Localization.Get("rechargetForCHTitle4"), mCardRecharge);
        this.actionBn.text = Localization.Get("rechargetForCHTitle6");
        if (mCardRecharge > 3)
        {
            this.percent.text = string.Format(Localization.Get("rechargetForCHTitle5"), 300, 300);
            this.actionBn.disabled = true;
            Function.SetGray(actionBn.gameObject, true);
        }
        else
        {
            this.percent.text = string.Format(Localization.Get("rechargetForCHTitle5"), Profile.Instance.user.mCardRechargeAmount, 300);
            this.actionBn.disabled = false;
            Function.SetGray(actionBn.gameObject, false);
        }
    }
    public void refreshList()
    {
        // The button names the other view, so this overwrites the label set at the start of
        // refreshRecharge.
        btnFunc.text = Localization.Get(isDetail ? "mainCharge" : "vipPriv");
        this.list1.CellRenderName = "VIPRender1";
        this.list2.CellRenderName = "VIPRender2";
        // Removing before adding keeps repeated refreshList calls from stacking duplicate
        // handlers.
        this.list1.onContentClick -= OnContentClick;
        this.list1.onContentClick += OnContentClick;
        if (this.isDetail)
        {
            // Detail mode lists every VIP page and jumps to the player's own level.
            this.list2.setData(this.VipDatas, true);
            this.pageIndexChange(this.profile.vipLv);
            this.list2.ScrollToIndex(this.profile.vipLv);
        }
        else
        {
            // Purchase mode lists every charge entry, plus the string marker infoshowbn when
            // Global.showSpecBN is 1; a row whose VIPRender1 has no ChargeData opens GameRulePopup
            // in OnContentClick.
            ArrayList vib = new ArrayList();
            foreach(var item in StaticData.Instance.chargeDictionary.Values) {
                vib.Add(item);
            }
            if (Global.showSpecBN == 1) {
                vib.Add("infoshowbn");
            }
            this.list1.setData(vib, true);
        }
    }

    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
    {
        base.OnContentClick(panel, go, target);
        VIPRender1 vipRen = target.GetComponent<VIPRender1>();
        // A charge row records its data, tags the purchase as a normal recharge both on the server
        // and locally, and starts the SDK purchase with the row's goodsId.
        if (vipRen.ChargeData != null)
        {
            this.chargeData = vipRen.ChargeData;
            // SDK充值
            new RpcUserrechargeflag((int)RechargeEntranceType.RECHARGE).GetRequest();
            MainGame.instance.rechargeEntrance = (int)RechargeEntranceType.RECHARGE;
            SDK.TryPurchase(chargeData.goodsId, 1, 0, chargeData.goodsId);
        }
        else
        {
            UIManager.Open<GameRulePopup>().setPop(1);
        }
    }
    public void TabClickHandler(UIGroup content, GameObject gameObj)
    {
        this.curIndex = options.selectIndex;
        this.refresh();
    }
    protected override void ButtonClickHandler(UnityEngine.GameObject go)
    {
        base.ButtonClickHandler(go);
        // Leaving through the close button also clears the recharge entrance, as Terminate does.
        if (go == this.btnClose.gameObject)
        {
            // 充值统计
            MainGame.instance.rechargeEntrance = 0;
            UIManager.Close(this);
        }
        else if (go == this.btnFunc.gameObject)
        {
            // Going through the property makes the recharge area redraw for the new mode.
            this.IsDetail = !this.isDetail;
        }
        else if (go == this.leftBtn.gameObject)
        {
            // The arrows only scroll; Update reads the new position and pageIndexChange checks it.
            this.list2.ScrollToIndex(this.index - 1);
        }
        else if (go == this.rightBtn.gameObject)
        {
            this.list2.ScrollToIndex(this.index + 1);
        }
        else if (go == this.actionBn.gameObject)
        {
            // SDK充值
            MainGame.instance.rechargeEntrance = (int)RechargeEntranceType.MONTH_POWER;
            new RpcUserrechargeflag((int)RechargeEntranceType.MONTH_POWER).GetRequest();
            // On platform 1 the month card is bought with a fixed product id and the amount 300;
            // other platforms pass an empty product id and zero.
            if (MainGame.instance.platform == 1)
            {
                SDK.TryPurchase("4053_1_7_300",1,300,"4053_1_7_300");
            }
            else
            {
                SDK.TryPurchase(string.Empty, 1, 0, string.Empty);
            }                         
        }
        else if (go == this.actionBn2.gameObject)
        {
            // SDK充值 
            MainGame.instance.rechargeEntrance = (int)RechargeEntranceType.RECHARGE;
            new RpcUserrechargeflag((int)RechargeEntranceType.RECHARGE).GetRequest();
            SDK.TryPurchase(string.Empty, 1, 0, string.Empty);
        }       
    }
    void Update()
    {
        // Position index 0 or below maps to the page abs(temp), so -3 becomes page 3; a positive
        // index becomes -1, which pageIndexChange rejects.
        temp = this.list2.getPositionIndex(this.list2.panel.transform.localPosition);
        this.PageIndex = (temp <= 0) ? Mathf.Abs(temp) : -1;
    }
    //维护0 <= nIndex <= MaxIndex,并同时刷新按钮显示
    private void pageIndexChange(int nIndex)
    {
        // The arrows are updated before the range check, so a rejected value also sets them.
        this.left.gameObject.SetActive(nIndex > 0);
        this.right.gameObject.SetActive(nIndex < this.MaxIndex);

        // An out-of-range page shows a tip and scrolls list2 back to PageIndex, which still
        // returns the previous page.
        if (nIndex < 0)
        {
            PopTipUI ppUI = UIManager.Open<PopTipUI>();
            ppUI.SetPopUI(Localization.Get("vipTips1"));
            this.list2.ScrollToIndex(PageIndex);
        }
        else if (nIndex > this.MaxIndex)
        {
            PopTipUI ppUI = UIManager.Open<PopTipUI>();
            ppUI.SetPopUI(Localization.Get("vipTips2"));
            this.list2.ScrollToIndex(PageIndex);
        }
        else
        {
            this.index = nIndex;
            this.setCurrentData();
        }
    }
    private void setCurrentData()
    {
        VipInfoData info = StaticData.Instance.vipInfoDictionary[this.index];
        // Chinese and Traditional Chinese use the fixed vip sprite from the common atlas for all
        // three icons, each at a fixed 42 by 24 size.
        if (MainGame.instance.LanguageType == (int)LanguageType.CH || MainGame.instance.LanguageType == (int)LanguageType.CHT)
        {
            this.vipIconTitle.atlas = Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
            this.vipIconTitle.spriteName = "vip";
            this.vipIconL.atlas = Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
            this.vipIconL.spriteName = "vip";
            this.vipIconR.atlas = Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
            this.vipIconR.spriteName = "vip";
            this.curVipTitle.text = string.Format(Localization.Get("vipCurTitle"), info.vipLv);
            int vipIconWidth = 42;
            vipIconTitle.width = vipIconR.width = vipIconL.width = vipIconWidth;
            vipIconTitle.height = vipIconR.height = vipIconL.height = 24;
        }
        else if (MainGame.instance.LanguageType == (int)LanguageType.JP)
        {
            this.curVipTitle.text = string.Format(Localization.Get("vipCurTitle"), info.JapanVipLv);
            this.vipIconTitle.spriteName = info.JapanIcon;
            VipInfoData item = new VipInfoData();
            // TryGetValue sets item to null when the key is missing, so at the first or last level
            // the neighbour icon keeps its previous sprite.
            StaticData.Instance.vipInfoDictionary.TryGetValue(info.vipLv - 1, out item);
            if (item != null)
            {
                this.vipIconL.spriteName = item.JapanIcon;
            }
            item = new VipInfoData();
            StaticData.Instance.vipInfoDictionary.TryGetValue(info.vipLv + 1, out item);
            if (item != null)
            {
                this.vipIconR.spriteName = item.JapanIcon;
            }
            // Japanese hides the neighbour level numbers, though their text is still written
            // below.
            lastVip.gameObject.SetActive(false);
            nextVip.gameObject.SetActive(false);
        }
        // Written for every language from the page's vipLv, so level 0 gives -1 and 1.
        this.lastVip.text = (info.vipLv - 1).ToString();
        this.nextVip.text = (info.vipLv + 1).ToString();
    }

    /// <summary>
    /// Looks for an exact match of id in the comma-separated rechargeRecords: with 101,205, id 205
    /// gives true and 20 gives false. Null or empty records give false.
    /// </summary>
    public bool GetChargeID(int id)
    {
        bool ret = false;
        if (Profile.Instance.userExtend.rechargeRecords == string.Empty || Profile.Instance.userExtend.rechargeRecords == null) {
            return ret;
        }
        string[] chargeID = Profile.Instance.userExtend.rechargeRecords.Split(',');
        foreach (string ID in chargeID) {
            if (id.ToString() == ID) {
                ret = true;
                break;
            }
        }
        return ret;
    }

    protected override void Terminate()
    {
        Instance = null;
        // Clears the recharge entrance even when the panel is closed by something other than
        // btnClose.
        MainGame.instance.rechargeEntrance = 0;
        base.Terminate();
    }
}
