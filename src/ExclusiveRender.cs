/*
 * Draws one weapon entry in the ExclusivePanel list. It caches its child widgets on init, redraws
 * from the entry on each data change, and on click makes its entry the panel's selection and runs
 * a full panel refresh. Both paths read ExclusivePanel.instance and its selectId, so they need the
 * panel to be open with a selection set.
 */
using UnityEngine;
using System;

public class ExclusiveRender : UITemplate
{
    private UIHeroIcon heroIcon;
    private UISprite normalSpt;
    private UISprite selectSpt;
    private UILabel nameTxt;
    private UILabel LvTxt;
    private UIEventListener bnListener;
    private ExclusiveAttributeInfoData info;
    private Transform nullSpt;
    private UISprite flagSpt;

    protected override void Initialite()
    {
        Transform tran = transform;
        heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon", tran).GetComponent<UIHeroIcon>();
        normalSpt = ObjectUtil.Find<UISprite>("normalSpt", tran).GetComponent<UISprite>();
        selectSpt = ObjectUtil.Find<UISprite>("selectSpt", tran).GetComponent<UISprite>();
        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", tran).GetComponent<UILabel>();
        LvTxt = ObjectUtil.Find<UILabel>("LvTxt", tran).GetComponent<UILabel>();
        nullSpt = ObjectUtil.Find<Transform>("nullSpt", tran).GetComponent<Transform>();
        flagSpt = ObjectUtil.Find<UISprite>("flagSpt", tran).GetComponent<UISprite>();

        bnListener = UIEventListener.Get(gameObject);
        bnListener.onClick = ButtonClickHandler;
    }
    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == gameObject)
        {
            // The panel's refresh rebuilds the list, so this cell and the others redraw with the
            // new highlight.
            ExclusivePanel.instance.selectId = info;
            ExclusivePanel.instance.refresh ();
        }
    }

    protected override void OnDataChange(object objData)
    {
        base.OnDataChange(objData);
        info = objData as ExclusiveAttributeInfoData;
        // The cell is highlighted when its weaponId matches the selection, and the normal sprite
        // shows the opposite state.
        selectSpt.gameObject.SetActive (ExclusivePanel.instance.selectId.weaponId == info.weaponId);
        normalSpt.gameObject.SetActive(!selectSpt.gameObject.activeSelf);
        nameTxt.text = Util.fontColorSet(info.getInfo().name, normalSpt.gameObject.activeSelf, "[feecac]");

        UserWeaponData weaponData = Profile.Instance.getExclusiveWeapon(info.weaponId);
        int pieceNum = info.getPieceNum();
        string nameStr = string.Empty;
        // Owned: shows the level, the empty-slot marker when nobody wears the weapon, and the
        // wearer's icon otherwise.
        if (weaponData != null)
        {
            nameStr = info.getInfo().name;
            LvTxt.text = "Lv" + info.weaponLevel;
            nullSpt.gameObject.SetActive(weaponData.heroId == 0);
            if (weaponData.heroId != 0)
                heroIcon.setData(Profile.Instance.getHeroDataById(weaponData.heroId));
            heroIcon.gameObject.SetActive(weaponData.heroId != 0);
            // The flag shows when the pieces reach the next level's upgradeNum. At level 3, with
            // 40 needed for key 4 and 45 pieces, it shows; when key 4 is absent it is hidden.
            if (StaticData.Instance.ExclusiveLevelDictinary.ContainsKey(weaponData.level + 1))
                flagSpt.gameObject.SetActive(pieceNum >= StaticData.Instance.ExclusiveLevelDictinary[weaponData.level + 1].upgradeNum);
            else
                flagSpt.gameObject.SetActive(false);
        }
        else
        {
            LvTxt.text = String.Empty;
            nameStr = info.getInfo().name;
            heroIcon.gameObject.SetActive(false);
            nullSpt.gameObject.SetActive(false);
            // Unowned: the pieces are compared with level 1's upgradeNum, the unlock cost.
            flagSpt.gameObject.SetActive(pieceNum >= StaticData.Instance.ExclusiveLevelDictinary[1].upgradeNum);
        }
        nameTxt.text = Util.fontColorSet(nameStr, normalSpt.gameObject.activeSelf, "[feecac]");
    }

    /// <summary>
    /// Clears the cached references to heroIcon, normalSpt, selectSpt and nameTxt before base
    /// cleanup.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        heroIcon = null;
        normalSpt = null;
        selectSpt = null;
        nameTxt = null;
        base.OnCellDestroyed();
    }
}
