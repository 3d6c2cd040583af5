/*
 * Shows the player's stored items as a filterable list with a detail pane for the selected item.
 * Initialite wires the tab group and the list clicks, then calls Refresh. The selected tab index
 * (curIndex) picks a filter in setListData, which fills curlist and hands it to the list.
 * refresh(selected) fills the detail pane and records curSelect, which ButtonClickHandler then
 * uses to open the use, sell or detail popups. The TweenPosition on LeftAnimation is that detail
 * pane; it is shown and played forward whenever there is an item to display.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LuaInterface;

public class PackageUI : BasePackageUI, IPushPanel {

    /// <summary>
    /// Static, so the chosen tab is kept after the panel closes and is selected again by Refresh
    /// the next time a PackageUI initialises.
    /// </summary>
    private static int curIndex = 0;
    private TweenPosition tp = null;

    /// <summary>
    /// Filled in the same order as the list rows, so an index into curlist also indexes
    /// list.getItemList(); getDrinkGameobject relies on this.
    /// </summary>
    private List<UserStoreData> curlist = new List<UserStoreData>();

    private UserStoreData curSelect;

    /// <summary>
    /// Set in Initialite and cleared in Terminate, so it is null whenever no package panel is open.
    /// </summary>
    public static PackageUI Instance = null;
    public PackageUI()
    {
    }

    protected override void Initialite() {
        Instance = this;
        base.Initialite();
        list.CellRenderName = "PackageRender";
        bngcell0.SetText(Localization.Get("packageAll"));
        bngcell1.SetText(Localization.Get("equiptype1"));
        bngcell2.SetText(Localization.Get("equiptype2"));
        bngcell3.SetText(Localization.Get("equiptype3"));
        bngcell4.SetText(Localization.Get("equiptype4"));
        handBookBtn.text = Localization.Get("herodescbn2");
        sellBtn.text =  Localization.Get("packageUse");
        detailBtn.text = Localization.Get("packageDetail");
        priceText.text = Localization.Get("packageSellPrice");
        nullTxt.text = Localization.Get("equipnulltip");

        options.onContentClick += TabClickHandler;
        list.onContentClick += OnContentClick;
        // The detail pane stays hidden until Refresh finds at least one item to show.
        tp = content.transform.FindChild("LeftAnimation").GetComponent<TweenPosition>();
        tp.gameObject.SetActive(false);
        Refresh();
    }


    /// <summary>
    /// Rebuilds the list for the current tab and shows the first item's details; on an empty list
    /// it hides the pane and shows nullTxt instead.
    /// </summary>
    public void Refresh()
    {
        list.clearDatas();
        setListData();
        options.SetSelected(curIndex);
        if (curlist.Count > 0)
        {
            // After the sort in setListData, index 0 is the item the comparer places first.
            refresh(curlist[0]);
            tp.gameObject.SetActive(true);
            tp.PlayForward();
        }
        else
        {
            tp.gameObject.SetActive(false);
        }
        nullTxt.gameObject.SetActive(curlist.Count <= 0);
    }

    void playNewbieFuction()
    {
        List<UserStoreData> con = Profile.Instance.userStore;
        // Counts stored items whose item info id is one of four ids; guide 3701 is played only if
        // at least one exists.
        int count = con.FindAll(delegate(UserStoreData item) { return item.getItemInfo().id == 40001 || item.getItemInfo().id == 40002 || item.getItemInfo().id == 40003 || item.getItemInfo().id == 40004; }).Count;
        if (count > 0)
        {
            Profile.Instance.PlayNewbieGuide(3701);
        }
    }

    /// <summary>
    /// Returns the row GameObject of the first listed item with one of the same four ids, or null
    /// if the current tab shows none of them.
    /// </summary>
    public GameObject getDrinkGameobject() {
        for (int i = 0; i < curlist.Count; i++) {
            int id = curlist[i].getItemInfo().id;
            if (id == 40001 || id == 40002 || id == 40003 || id == 40004) {
                return list.getItemList()[i];
            }
        }
        return null;
    }

    protected override void Terminate() {
        Instance = null;
        base.Terminate();
    }

    private void setListData()
    {  
        
        // Tab 4 keeps sub types 4 and 8 and sorts with CompareFunc2. Every other tab first drops
        // sub types 5, 6, 7, 9 and 10; tab 0 keeps the rest, while tab n keeps only sub type n.
        // Example: on tab 2, an item of sub type 2 is listed and one of sub type 3 is not.
        if(curIndex == 4)
        {
            curlist = Profile.Instance.userStore.FindAll(delegate(UserStoreData item) { return item.GetSubType() == 4 || item.GetSubType() == 8; });
            curlist.Sort(UserStoreData.CompareFunc2);
        }else
        {
           
            curlist = Profile.Instance.userStore.FindAll(delegate(UserStoreData item) { return item.GetSubType() != 6 && item.GetSubType() != 5 && item.GetSubType() != 10 && item.GetSubType() != 9 && item.GetSubType() != 7 && (curIndex <= 0 || item.GetSubType() == curIndex); });
            curlist.Sort(UserStoreData.CompareFunc);
        }

        list.setData(curlist,true);
        // The callback is assigned only for tabs other than 4, and this method never clears it.
        if (curIndex != 4)
        {
            list.callBack = playNewbieFuction;
        }
        
        
    }
    public void TabClickHandler(UIGroup content, GameObject gameObj)
    {
        // Unlike Refresh, this also scrolls back to the top and blanks the detail pane when the
        // new tab is empty.
        curIndex = options.selectIndex;
        setListData();
        list.ScrollToIndex(0);
        if (curlist.Count > 0)
        {
            nullTxt.gameObject.SetActive(false);
            refresh(curlist[0]);
            tp.gameObject.SetActive(true);
            tp.PlayForward();
        }
        else {
            // Passing null blanks the pane's texts and icon but leaves curSelect as it was.
            refresh(null);
            nullTxt.gameObject.SetActive(true);
            tp.gameObject.SetActive(false);
        }
       
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == sellBtn.gameObject)
        {
            // refresh relabels this button for the selected item: usable items open
            // PackageItemUsePop, all others open PackageSellPop, and nothing opens when there is
            // no selection.
            if (curSelect != null && curSelect.canBeUsed())
            {
                    UIManager.OpenWith<PackageItemUsePop,UserStoreData>(curSelect);
            }
            else
            {
                if (curSelect != null)
                {
                    UIManager.Open<PackageSellPop>().refresh(curSelect);

                }
            }
        }else if(go == detailBtn.gameObject)
        {
            // Looks up the selected item's ID in the static equipment dictionary and passes that
            // entry to the detail popup.
            EquipInfoData cur = StaticData.Instance.Get<EquipInfoData>(StaticData.Instance.equipDictionary, curSelect.GetID());
            UIManager.OpenWith<PackageDetailPop, EquipInfoData>(cur);
        }
        else if(go == handBookBtn.gameObject)
        {
            // The package panel is closed before the handbook popup opens, so the two are never
            // shown together.
            UIManager.Close(this);
            UIManager.Open<EquipBookPopup>();
        }
        else if (go == closeBN.gameObject)
        {
            UIManager.Close(this);
        }
    }

    protected override void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target)
    {
        // A row click brings back the pane if an empty tab had hidden it.
        if (!tp.gameObject.activeSelf)
        {
            tp.gameObject.SetActive(true);
            tp.PlayForward();
        }
        refresh(target.GetComponent<PackageRender>().UserStorData);

    }
    /// <summary>
    /// On null, the method returns before curSelect and the sell button label are touched.
    /// </summary>
    private void refresh(UserStoreData selected)
    {
        if (selected == null) {
            price.text = string.Empty;
            nameTxt.text = string.Empty;
            desText.text = string.Empty;
            ownText.text = string.Empty;
            descIcon.SetIcon(null);
            property.text = string.Empty;
            return;
        }
        curSelect = selected;
        price.text = selected.getItemInfo().price.ToString();
        nameTxt.text = selected.GetName();
        desText.text = selected.GetDesc();
        ownText.text = string.Format(Localization.Get("packageOwnNumText"), selected.GetNumber());
        sellBtn.text = Localization.Get(selected.canBeUsed()? "packageUse" : "packageSell" );
        descIcon.SetIcon(selected);
        // Sub type 1 shows the item's attribute names, and only sub type 1 shows desText; other
        // items show their description in the property label instead.
        if (selected.GetSubType() == 1) {
            //equipment show attr
            property.text = selected.getItemInfo().getAttrName();
        } else {
            property.text = selected.GetDesc();
        }
        desText.gameObject.SetActive(selected.GetSubType() == 1);
    }
}
