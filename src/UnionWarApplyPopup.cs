/// <summary>
/// Function    : 军团战申请。
/// </summary>
using UnityEngine;

/// <summary>
/// Modal detail popup for one union reward; refresh fills the item icon, the applicant list and the
/// source list from it.
/// </summary>
public class UnionWarApplyPopup : BaseUnionWarApplyPopup,IModal
{
    private ItemToolTip itemToolTip;

    /// <summary>
    /// Item shown in the icon and reused by the press tooltip.
    /// </summary>
    private ItemData infot;


    protected override void Initialite()
    {
        base.Initialite(UIBase.HomeButtonType.NONE);

        itemList.CellRenderName = "UnionWarApplyRender";
        fromlist.CellRenderName = "UnionWarApplyFromRender";
        titleTxt.text = Localization.Get("unionwarapplytitle");       
        tipTxt.text = Localization.Get("unionwarapplytip");

        // Pressing the item icon shows a tooltip and releasing it hides it, through onAwardPress.
        UIEventListener.Get(itemIcon.gameObject).onPress = onAwardPress;
    }

    public void refresh(UnionEquipData info)
    {
        System.Collections.Generic.List<UnionEquipApplyData> datas = info.getApplyList();

        infot = info.getItem();

        itemIcon.SetIcon(infot);

        descTxt.text = string.Format(Localization.Get("unionwarapplynum"), info.itemNum);

        itemList.setData(datas);


        // An empty source gives no cells, because splitting an empty string yields one empty entry
        // that the source row's int.Parse would reject; "101,102" gives two cells.
        string[] objs = info.source == string.Empty ? new string[0] : info.source.Split(',');

        fromlist.setData(objs);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == closeBN.gameObject)
        {
            UIManager.Close(this);
        }       
    }

    void onAwardPress(GameObject go, bool isPress)
    {
        // Begin returns the tooltip it created or reused, which is kept for the next press and for
        // cleanup in Terminate.
        itemToolTip = ItemToolTip.Begin(isPress, transform, itemToolTip,
                                                   infot);       
    }

    
    protected override void Terminate()
    {

        base.Terminate();


        // Destroys any tooltip still held when the popup closes.
        if (itemToolTip && itemToolTip != null)
        {
            GameObject.Destroy(itemToolTip);

            itemToolTip = null;

        }
    }

}
