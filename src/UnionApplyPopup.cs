/*
 * This window lists pending applications to the union, one UnionApplyRender cell per entry in
 * applyList, and shows an empty-state text when the list is empty.
 */
using UnityEngine;

public class UnionApplyPopup : BaseUnionApplyPopup, IModal
{
    public static UnionApplyPopup instance;

    public UnionApplyPopup()
    {
        
    }

    protected override void Initialite()
    {
        base.Initialite();
        instance = this;

        itemList.CellRenderName = "UnionApplyRender";
        nullTxt.text = Localization.Get("unionnulltxt");

        // Opening this window clears the static flagshow.
        UserUnionData.flagshow = false;

        this.refresh();
    }

    public void refresh()
    {
        itemList.setData(Profile.Instance.userUnion.applyList, true);
        nullTxt.gameObject.SetActive(Profile.Instance.userUnion.applyList.Count <= 0);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == this.closeBN.gameObject)
        {
            UIManager.Close(this);
            return;
        }


    }

    /// <summary>
    /// Closing redraws the member panel, if it is open, after applications were handled here.
    /// </summary>
    protected override void Terminate()
    {
        instance = null;
        if (UnionMemberPanel.instance)
        {
            UnionMemberPanel.instance.refresh();
        }
        base.Terminate();
    }
}
