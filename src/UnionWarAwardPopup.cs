/// <summary>
/// Function    : 军团战奖励。
/// </summary>
using UnityEngine;

/// <summary>
/// Lists the union's rewards from the cached profile; instance lets each reward row reach this
/// popup to attach its tooltip.
/// </summary>
public class UnionWarAwardPopup : BaseUnionWarAwardPopup,IModal
{
    public static UnionWarAwardPopup instance;

    /// <summary>
    /// One tooltip for all rows: UnionWarAwardRender creates and stores it here, and Terminate
    /// destroys it.
    /// </summary>
    public ItemToolTip itemToolTip;

    protected override void Initialite()
    {
        base.Initialite();
        instance = this;
        itemList.CellRenderName = "UnionWarAwardRender";
        titleTxt.text = Localization.Get("unionawardtitle");
        nullTxt.text = Localization.Get("unionnulltxt");
        recortBN.text = Localization.Get("unionawardRecortTitle");
        refresh();
    }

    public void refresh()
    {
        itemList.setData(Profile.Instance.userUnion.unionEquip);
        // The empty-list label shows when no rewards were set.
        nullTxt.gameObject.SetActive(itemList.datas.Count <= 0);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == closeBN.gameObject)
        {
            UIManager.Close(this);
        }       
        else if (go == recortBN.gameObject)
        {
            UIManager.Open<UnionWarAwardRecortPopup>();
        }
    }

   

    protected override void Terminate()
    {

        // Destroy global variable.
        base.Terminate();

        // Once cleared, rows no longer attach tooltips to this closed popup.
        instance = null;


        if (itemToolTip && itemToolTip != null)
        {
            GameObject.Destroy(itemToolTip);

            itemToolTip = null;

        }
    }

}
