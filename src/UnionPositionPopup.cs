/// <summary>
/// Function    : 军团Position界面。
/// </summary>
using UnityEngine;
using System.Collections;

/// <summary>
/// Modal popup for promoting, demoting or removing one member; refresh must be called with that
/// member first, because ButtonClickHandler reads pro.
/// </summary>
public class UnionPositionPopup : BaseUnionPositionPopup, IModal
{
    private UnionMemberData pro;

    protected override void Initialite()
    {
        base.Initialite();

        upBN.text = Localization.Get("unionup");
        titleTxt.text = Localization.Get("unionmanage");
    }

    public void refresh(UnionMemberData info)
    {
        pro = info;

        // For a plain member the down button becomes a kick button, and promotion is greyed when
        // the viewer is a vice chairman.
        if (pro.title == UserUnionData.TITLE_MEMEMBER)
        {
            upBN.graydisabled = Profile.Instance.userUnion.curuserInfo.title == UserUnionData.TITLE_VICECHAIRMAN;
            downBN.text = Localization.Get("unionkickout");
        }
        else if (pro.title == UserUnionData.TITLE_VICECHAIRMAN)
        {
            downBN.text = Localization.Get("uniondown");
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == closeBN.gameObject)
        {
            UIManager.Close(this);
        }
        else if (go == upBN.gameObject)
        {
            // Promoting a vice chairman asks for confirmation first, then sends title - 1 with
            // type 1.
            if (pro.title == UserUnionData.TITLE_VICECHAIRMAN)
                UIManager.Open<PopUpUI>().SetPopUI(2, Localization.Get("unionconfirmConveyGuildLeader"), null, null, delegate(GameObject go, bool confirm)
                {
                    if (confirm)
                        StartCoroutine(positionHandler(1, pro.title - 1));
                });
            else
            {
                // Other promotions lower the title value by one, e.g. 3 becomes 2, and are refused
                // with a tip when that title already holds VICECHAIRMAN_LIMIT members.
                int position = pro.title - 1;

                if (Profile.Instance.userUnion.getPositionNum(position) >= UserUnionData.VICECHAIRMAN_LIMIT)
                {
                    UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("targetPositionFull"));
                    return;
                }

                StartCoroutine(positionHandler(1, position));
            }
        }
        else if (go == downBN.gameObject)
        {
            if (pro.title == UserUnionData.TITLE_MEMEMBER)
            {
                // Kicking a plain member needs confirmation and uses type 2 with position 0; any
                // other title is demoted by sending title + 1 with type 1.
                UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get("unionconfirmKickOut"),pro.userInfo.name), null, null, delegate(GameObject go, bool confirm)
                {
                    if (confirm)
                        StartCoroutine(positionHandler(2, 0));

                });
            }                
            else
                StartCoroutine(positionHandler(1, pro.title + 1));
        }
    }

    IEnumerator positionHandler(int type,int pos)
    {
        // Waits for the post request and the end of the frame before closing the popup.
        yield return StartCoroutine(new RpcUnionpost(pro, type, pos).execute());

        yield return new WaitForEndOfFrame();

        UIManager.Close(this);
    }

    protected override void Terminate()
    {
        base.Terminate();
    }
}
