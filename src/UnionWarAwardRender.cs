/*
 * Shows one union reward row: item icon, name with count, the number of applicants, and either an
 * apply or a cancel button, depending on whether the player's current application from
 * getWarEquipApply is for this item. Apply sends a request with flag 1, unless the player already
 * applied for a different item, in which case it opens the cancel confirmation for that
 * application instead. Cancel asks for confirmation and then sends flag 0 with the existing
 * application. Detail opens UnionWarApplyPopup for this item, and pressing the row shows a tooltip
 * stored on UnionWarAwardPopup.instance.
 */
using System.Collections.Generic;

/// <summary>
/// Function    : 军团战奖励。
/// </summary>
using UnityEngine;

public class UnionWarAwardRender : UITemplate
{
    /// <summary>
    /// Shared by every row and flipped on each data bind, so backgrounds alternate in bind order,
    /// e.g. starting from false, three binds give shown, hidden, shown.
    /// </summary>
    public static bool bgFlag;

    private UILabel nameTxt;
    private UISprite autobg;
    private UIZoomButton detailBN;
    private UILabel numTxt;
    private UIItemIcon ItemIcon;
    private UIZoomButton applyBN;
    private UIZoomButton cancelBN;
    private UIEventListener goListener;
    private UIEventListener goListener1;
    private UIEventListener goListener2;

    private UnionEquipData info;
    /// <summary>
    /// The player's current application, which may be for another item; null when there is none.
    /// </summary>
    private UnionEquipApplyData applyinfo;

    protected override void Initialite()
    {
        base.Initialite();

        Transform root = base.transform;

        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", root).GetComponent<UILabel>();
        autobg = ObjectUtil.Find<UISprite>("autobg", root).GetComponent<UISprite>();
        detailBN = ObjectUtil.Find<UIZoomButton>("detailBN", root).GetComponent<UIZoomButton>();
        numTxt = ObjectUtil.Find<UILabel>("numTxt", root).GetComponent<UILabel>();
        ItemIcon = ObjectUtil.Find<UIItemIcon>("ItemIcon", root).GetComponent<UIItemIcon>();
        applyBN = ObjectUtil.Find<UIZoomButton>("applyBN", root).GetComponent<UIZoomButton>();
        cancelBN = ObjectUtil.Find<UIZoomButton>("cancelBN", root).GetComponent<UIZoomButton>();
        detailBN.text = Localization.Get("uniondescbn");
        applyBN.text = Localization.Get("unionawardapplybn1");
        cancelBN.text = Localization.Get("unionawardapplybn2");

        goListener = UIEventListener.Get(detailBN.gameObject);
        goListener.onClick = ButtonClickHandler;
        goListener1 = UIEventListener.Get(applyBN.gameObject);
        goListener1.onClick = ButtonClickHandler;
        goListener2 = UIEventListener.Get(cancelBN.gameObject);
        goListener2.onClick = ButtonClickHandler;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        if (go == applyBN.gameObject)
        {
            // Applying while holding an application for another item asks to cancel that one first
            // instead of sending a request.
            if (applyinfo !=null && applyinfo.itemId != info.itemId)
            {     
                    cancelShow();     
                return;
            }
            
             new RpcUnionbossequip(info.itemId, 1, null).GetRequest();
        }
        else if (go == detailBN.gameObject)
        {
            UIManager.Open<UnionWarApplyPopup>().refresh(info);
        }
        else if (go == cancelBN.gameObject)
        {
            cancelShow();
        }
    }

    private void cancelShow()
    {
        // The confirmation names the applied item's coloured name and the player's current rank.
        UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("unionawardapplyask"), applyinfo.getItem().getColorName(), applyinfo.getRank()), null, null, cancelAction);          
    }

    private void cancelAction(GameObject go, bool confirm)
    {
        if (confirm)
        {
            // Cancels with flag 0 and the current application.
            new RpcUnionbossequip(applyinfo.itemId, 0, applyinfo).GetRequest();
        }
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        info = data as UnionEquipData;

        ItemData di = info.getItem();
        

        ItemIcon.SetIcon(di);

        nameTxt.text = di.GetName() + " x" + info.itemNum;

        List<UnionEquipApplyData> datas = info.getApplyList();       
        applyinfo = Profile.Instance.userUnion.getWarEquipApply();



        // An application for this item hides apply and shows the rank; otherwise apply is shown
        // with the applicant count only.
        bool isApply=applyinfo != null&& applyinfo.itemId == info.itemId;

        if (isApply)
        {
            applyBN.gameObject.SetActive(false);         
            numTxt.text = string.Format(Localization.Get("unionawardapply2"),  datas.Count,applyinfo.getRank());            
        }
        else
        {            
            applyBN.gameObject.SetActive(true);
            numTxt.text = string.Format(Localization.Get("unionawardapply"), datas.Count);
        }
        // Detail is offered only when someone has applied.
        detailBN.gameObject.SetActive(datas.Count>0);

        // Cancel is always the opposite of apply, so exactly one of the two shows.
        cancelBN.gameObject.SetActive(!applyBN.gameObject.activeSelf);
        
        bgFlag = !bgFlag;
        autobg.gameObject.SetActive(bgFlag);
    }

    void OnPress(bool v)
    {
        // NGUI sends OnPress to the row on press and release, which shows and hides the item
        // tooltip.
        showTooltip(v);
    }

    //显示物品Tooltip
    private void showTooltip(bool v)
    {

        // The tooltip is parented to the award popup and stored on it, so nothing shows when that
        // popup is gone.
        if (UnionWarAwardPopup.instance)
        {
            UnionWarAwardPopup.instance.itemToolTip = ItemToolTip.Begin(v, UnionWarAwardPopup.instance.transform, UnionWarAwardPopup.instance.itemToolTip,
                                                                       info.getItem());
        }
    }

    protected override void OnCellDestroyed()
    {
        // Clears widget references when the cell is destroyed.
        nameTxt = null;
        autobg = null;
        detailBN = null;
        numTxt = null;
        ItemIcon = null;
        applyBN = null;
        cancelBN = null;

        base.OnCellDestroyed();
    }
}
