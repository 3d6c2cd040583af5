/*
 * Popup listing where to get the weapon piece of the static pro entry; pro must be set before the
 * popup opens, since refresh reads it. On open and whenever it regains focus, refresh points
 * ExclusivePanel at pro and refreshes that panel. It then fills in the piece's name, icon, owned
 * count and source list. Closing with either button refreshes the panel again, passing false.
 */
using UnityEngine;

public class ExclusiveFromPopup : BaseExclusiveFromPopup, IModal
{
    public static ExclusiveFromPopup instance;

    public static ExclusiveAttributeInfoData pro;

    protected override void Initialite()
    {
        base.Initialite();
        instance = this;
        list.CellRenderName = "ExclusiveFromRender";

        refresh();
    }

    protected override void OnFocusChanged(bool actived)
    {
        if (actived)
        {
            refresh();
        }
    }

    protected override void Terminate()
    {
        base.Terminate();
        instance = null;
    }

    public void refresh()
    {
        if (ExclusivePanel.instance)
        {
            ExclusivePanel.instance.selectId = pro;
            ExclusivePanel.instance.refresh(true);
        }

        int id = pro.weaponPiece;
        EquipInfoData info = StaticData.Instance.equipDictionary[id];

        tipTxt.text = Localization.Get("soulgettip");
        okBN2.text = Localization.Get("equipsynbn3");
        // Owned count of the piece, shown as xN.
        int num = Profile.Instance.GetOwnNum(1, id);
        numTxt.text = "x" + num;
        nameTxt1.text = info.name;
        targetIcon.SetIcon(info);

        HeroSoulPopup.handlerSourceUI(info, list, nullTxt);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go.gameObject == closeBN.gameObject || go.gameObject == okBN2.gameObject)
        {
            UIManager.Close(this);
            if (ExclusivePanel.instance)
            {
                ExclusivePanel.instance.refresh(false);
            }
        }
    }
}
