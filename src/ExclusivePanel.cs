/*
 * Drives the exclusive weapon panel: a list of owned weapons plus the level-1 entries of unowned
 * ones, and a detail view for the selected entry. refresh rebuilds the list, which can replace
 * selectId with a fresh object that has the same weaponId, and then fills the detail view through
 * a locked branch or an owned branch. The static instance and selectId are shared with
 * ExclusiveRender cells, which set selectId and call refresh when clicked. Wear, unbind and
 * upgrade actions are sent as RPC requests built from selectId.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ExclusivePanel : BaseExclusivePanel, IModal {
    public static ExclusivePanel instance;
    public int lockId = -1;
    public UserHeroData currentHero = null;
    public ExclusiveAttributeInfoData selectId = null;

    /// <summary>
    /// The user's record for the selected weapon. Null means locked; when set, heroId is the
    /// wearer, and 0 means nobody wears it.
    /// </summary>
    private UserWeaponData p = null;

    public List<ExclusiveAttributeInfoData> list = null;

    //-----弹窗
    public ItemToolTip itemToolTip = null;

    /// <summary>
    /// Item data for the selected weapon's piece. The tooltip opens only after refresh has set
    /// this.
    /// </summary>
    private EquipInfoData pieceInfo;

    #region 接口
    protected override void Initialite() {
        base.Initialite();
        instance = this;
        itemList.CellRenderName = "ExclusiveRender";
        heroGroup.CellRenderName = "ExclusiveHeroRender";
        Profile.Instance.userCampaign.getRpcInitData (true);
        tipTxt.text = Localization.Get("exclusivetxt1");
        unbindBN.text = Localization.Get("exclusivebn");
        weaponIcon.atlas = Assets.Load("UIAtlas/ExclusiveAtlas", typeof(UIAtlas), "UIAtlasExclusiveAtlas") as UIAtlas;

        UIEventListener.Get(whoIcon.gameObject).onClick = ButtonClickHandler;
        // The press state is forwarded as v together with the current tooltip, and the tooltip
        // returned replaces the field.
        UIEventListener.Get(itemIcon.gameObject).onPress = ShowToolTip;
        refresh ();
    }

    void ShowToolTip(GameObject go, bool v) {
        if (pieceInfo != null)
            itemToolTip = ItemToolTip.Begin(v, transform, itemToolTip, ItemData.CreateFrom(pieceInfo));
    }

    /// <summary>
    /// Sends a wear request only when the chosen hero differs from the current wearer; p must
    /// already hold the owned record set by refresh.
    /// </summary>
    public void refreshHero (UserHeroData userhero) {
        if (userhero.id != p.heroId)
            new RpcWeaponwear(selectId, userhero.id).GetRequest();
    }

    public void refreshHeroDetail () {
        if (currentHero == null) {
            chooseBN.text = Localization.Get("enchantChooseHero");
            heroIcon.gameObject.SetActive(false);
            unbindBN.gameObject.SetActive(false);
        } else {
            chooseBN.text = Localization.Get ("enchantSwitchHero");
            heroIcon.gameObject.SetActive (true);
            unbindBN.gameObject.SetActive(true);
            heroIcon.setData (currentHero);
        }
    }

    public void refresh (bool tweento = false) {
        // Must run first because it can set or replace selectId, which every line below reads.
        getAllExclusiveEquip (tweento);

        // The hero and the get button are reset before branching; the owned branch may set
        // currentHero again and may hide getBN at max level.
        currentHero = null;
        heroName.text = String.Empty;
        getBN.gameObject.SetActive (true);

        EquipInfoData info = selectId.getInfo ();
        heroGroup.setData (selectId.getHeroList ());
        pieceInfo = StaticData.Instance.equipDictionary[selectId.weaponPiece];
        weaponIcon.spriteName = "D" + pieceInfo.icon;
        itemIcon.SetIcon (pieceInfo);

        // 神器是否解锁
        p = Profile.Instance.getExclusiveWeapon (info.id);
        // Example: a weapon named X at level 2 shows "X Lv.2".
        nameTxt1.text = info.name + " Lv." + selectId.weaponLevel;
        int pieceCount = Profile.Instance.GetOwnNum (1, selectId.weaponPiece);
        ExclusiveAttributeInfoData nextselect = selectId.getNextInfo();

        // The weapon icon is greyed only while the weapon is locked.
        Function.SetGray (weaponIcon.gameObject, p == null);

        if (p == null) {
            descTxt1.text = "[dcdcdc]" + Localization.Get("exclusivedesc1") + ":" + selectId.getAttrName(1);
            descTxt1.text += Localization.Get("exclusivedesc2") + ":" + selectId.getAttrName(2);
            descSpt.gameObject.SetActive (true);
            heroSpt.gameObject.SetActive (false);
            nullTxt.gameObject.SetActive(true);

            nullTxt.text = Localization.Get("exclusivetip1");
            lvupBN.text = Localization.Get("equipsynbn4");
            int num = StaticData.Instance.ExclusiveLevelDictinary[selectId.weaponLevel].upgradeNum;
            // The locked branch measures pieces against the current level's upgradeNum. With 12
            // pieces and num 30 the bar shows 0.4, the text "12/30" and a grey button; Clamp01
            // holds the bar at 1 once pieces exceed num.
            lvBar.value = Mathf.Clamp01((float)pieceCount / (float)num);
            barTxt.text = pieceCount + "/" + num;
            lvupBN.graydisabled = pieceCount < num;
            fromTxt.text = String.Empty;
            toTxt.text = "Lv1";
            nameTxt2.text = nextselect.getInfo().name + " Lv."+ nextselect.weaponLevel;
            descTxt2.text = Localization.Get("exclusivedesc1") + ":" + nextselect.getAttrName(1);
            descTxt2.text += Localization.Get("exclusivedesc2") + ":" + nextselect.getAttrName(2).Replace("\n", String.Empty);
            nullTip.text = string.Format(Localization.Get("exclusivenulltip"), num, pieceInfo.name);

        } else {
            descSpt.gameObject.SetActive (false);
            heroSpt.gameObject.SetActive (true);
            nullTxt.gameObject.SetActive(false);

            // Unbinding is greyed while no hero wears the weapon.
            unbindBN.graydisabled = p.heroId == 0;
            lvupBN.text = Localization.Get("leveluprunning");
            fromTxt.text = "Lv" + selectId.weaponLevel;

            // A null next entry means max level: the get button is hidden, the bar is full and all
            // next-level fields are blanked.
            if (nextselect != null) {
                nameTxt2.text = nextselect.getInfo().name + " Lv."+ nextselect.weaponLevel;
                descTxt2.text = Localization.Get("exclusivedesc1") + ":" + nextselect.getAttrName(1);
                // The owned branch uses the next level's upgradeNum, while the locked branch uses
                // the selected entry's own level.
                int num = StaticData.Instance.ExclusiveLevelDictinary[nextselect.weaponLevel].upgradeNum;
                lvBar.value = Mathf.Clamp01((float)pieceCount / (float)num);
                barTxt.text = pieceCount + "/" + num;
                lvupBN.graydisabled = pieceCount < num;
                toTxt.text = "Lv" + nextselect.weaponLevel;
            } else {
                getBN.gameObject.SetActive(false);
                lvupBN.text = Localization.Get("unionfulltip"); 
                lvupBN.graydisabled = true;
                toTxt.text = string.Empty;
                lvBar.value = 1;
                barTxt.text = string.Empty;
                nameTxt2.text = string.Empty;
                descTxt2.text = string.Empty;
            }


            if (p.heroId != 0) {
                currentHero = Profile.Instance.getHeroDataById (p.heroId);
                heroName.text = currentHero.GetheroInfo().name;
                // NGUI colour tags: [33FF00] marks an active attribute, [dcdcdc] an inactive one,
                // and [-] closes the colour.
                descTxt1.text = "[33FF00]" + Localization.Get("exclusivedesc1") + ":" + selectId.getAttrName(1) + "[-]";
            } else {
                descTxt1.text = "[dcdcdc]" + Localization.Get("exclusivedesc1") + ":" + selectId.getAttrName(1) + "[-]";
            }

            // The second attribute is shown active only when checkHasHero accepts the current
            // wearer's id.
            if (selectId.checkHasHero (p.heroId)) {
                descTxt1.text += "[33FF00]" + Localization.Get("exclusivedesc2") + ":" + selectId.getAttrName(2).Replace("\n", String.Empty) + "[-]";
                if (nextselect != null)
                    descTxt2.text += Localization.Get("exclusivedesc2") + ":" + nextselect.getAttrName(2).Replace("\n", String.Empty);
            } else {
                descTxt1.text += "[dcdcdc]" + Localization.Get("exclusivedesc2") + ":" + selectId.getAttrName(2).Replace("\n", String.Empty) + "[-]";
                if (nextselect != null)
                    descTxt2.text += Localization.Get("exclusivedesc2") + ":" + nextselect.getAttrName(2).Replace("\n", String.Empty);
            }

            refreshHeroDetail ();
        }
    }

    void getAllExclusiveEquip(bool tweento) {
        // Owned entries get Comparenum 9999999 so they sort ahead of unowned ones, which carry
        // their piece count. A selectId with a matching weaponId is swapped for the fresh entry.
        list = new List<ExclusiveAttributeInfoData>();
        foreach(UserWeaponData i in Profile.Instance.userWeapon) {
            ExclusiveAttributeInfoData info = i.getInfo();
            info.Comparenum = 9999999;
            if (selectId != null)
                if (selectId.weaponId == info.weaponId) {
                    selectId = info;
                }
            list.Add (info);
        }
        foreach (var info in StaticData.Instance.ExclusiveDictinary.Values) {
            // Only level-1 static entries of weapons not already listed are added. Owning A with
            // static A1, A2, B1 and B2 in the table lists A and B1.
            if (list.Find (item => item.weaponId == info.weaponId) == null && info.weaponLevel == 1) {
                info.Comparenum = info.getPieceNum();
                list.Add (info);
            }
        }
        list.Sort(CompareFunc);
        // With no prior selection, the first entry after sorting is selected; an empty list leaves
        // selectId null.
        if (list.Count > 0 && selectId==null)
            selectId = list [0];
        itemList.setData (list, true);
        if (tweento)
        itemList.gotoData(selectId);

    }

    /// <summary>
    /// Orders by Comparenum descending, then weaponLevel descending, then id ascending. Two unowned
    /// entries holding 5 and 3 pieces list 5 first.
    /// </summary>
    int CompareFunc (ExclusiveAttributeInfoData a, ExclusiveAttributeInfoData b) {
        if (a.Comparenum > b.Comparenum)
            return -1;
        else if (a.Comparenum < b.Comparenum)
            return 1;
        else {
            if (a.weaponLevel > b.weaponLevel)
                return -1;
            else if (a.weaponLevel < b.weaponLevel)
                return 1;
            else {
                if (a.id > b.id)
                    return 1;
                else if (a.id < b.id)
                    return -1;
                else
                    return 0;
            }
        }
    }


    protected override void ButtonClickHandler(GameObject go) {
        {
            base.ButtonClickHandler(go);
            if (go == closeBN.gameObject) {
                UIManager.Close(this);
            } else if (go == whoIcon.gameObject || go == chooseBN.gameObject) {
                // Both the hero icon and the choose button open the hero picker after resetting
                // lockId.
                lockId = -1;
                UIManager.Open<EnchantHeroPop>();
            } else if (go == getBN.gameObject) {
                ExclusiveFromPopup.pro = selectId;
                UIManager.Open<ExclusiveFromPopup>();
            } else if (go == lvupBN.gameObject) {
                new RpcWeaponupgrade(selectId.weaponId).GetRequest();
            } else if (go == unbindBN.gameObject) {
                // Wearing with hero id 0 is the unbind request.
                new RpcWeaponwear(selectId, 0).GetRequest();
            }
        }
    }
    #endregion
    protected override void Terminate() {
        if (itemToolTip && itemToolTip != null) {
            DestroyObject(itemToolTip);
            itemToolTip = null;
        }
        // Cells read this static instance, so it is cleared when the panel ends.
        ExclusivePanel.instance = null;
        base.Terminate();
    }
}
