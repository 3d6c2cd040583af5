/// <summary>
/// Function    : 军团战奖励记录
/// </summary>
using UnityEngine;

/// <summary>
/// Row for one reward record: who received which item, and when.
/// </summary>
public class UnionWarAwardRecortRender : UITemplate
{
    private UILabel ItemTxt;
    private UILabel nameTxt;

    private UIItemIcon ItemIcon;

    protected override void Initialite()
    {
        base.Initialite();

        Transform root = base.transform;
        ItemTxt = ObjectUtil.Find<UILabel>("ItemTxt", root).GetComponent<UILabel>();
        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", root).GetComponent<UILabel>();
        ItemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", root).GetComponent<UIItemIcon>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);


        UnionEquipGetData info = data as UnionEquipGetData;
        if (info != null)
        {
            // The name is wrapped in NGUI colour markup, followed by the record time from ct as
            // yyyy-MM-dd HH:mm:ss and a localized suffix.
            nameTxt.text = "[11FFFF]" + info.userInfo.name + "[-] " + TimeUtil.IntToDataTime(info.ct).ToString("yyyy-MM-dd HH:mm:ss ") + Localization.Get("inhertget");
            ItemIcon.SetIcon(info.getItem());
            // The item name is followed directly by x and the count, e.g. a count of 3 ends in x3.
            ItemTxt.text = info.getItem().GetName() + "x" + info.getItem().GetNumber();
        }
    }

    protected override void OnCellDestroyed()
    {
        // Drops the cached widget references when the cell is destroyed.
        ItemTxt = null;
        nameTxt = null;
        ItemIcon = null;

        base.OnCellDestroyed();
    }
}
