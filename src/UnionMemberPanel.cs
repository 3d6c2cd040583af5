/*
 * Shows the player's union: header info, level progress, a sorted member list and a set of action
 * buttons that depends on the player's title, and lets managers edit the union declaration.
 * Initialite sets the labels and wires the input's submit event, then preHandler either requests
 * fresh union data when the cached copy's time has passed or calls refresh straight away. refresh
 * copies Profile.Instance.userUnion into pro, which ButtonClickHandler later reads. isEditNow is
 * the only edit state: the edit button sets it and saveInput clears it, and refreshitem redraws
 * the declaration area after each change. The chaos and war buttons run checks or a server query
 * before choosing which popup to open.
 */
using System.Collections;

/// <summary>
/// Function    : 军团UI界面。
/// </summary>
using UnityEngine;
using System;

public class UnionMemberPanel : BaseUnionMemberPanel, IPushPanel
{
    /// <summary>
    /// Set in Initialite and cleared in Terminate, so it refers to this panel only while the panel
    /// is alive.
    /// </summary>
    public static UnionMemberPanel instance;

    //添加军团兵符外框底框，类型图标
    public UISprite classImg;

    public UITexture unionIcon;

    /// <summary>
    /// Cached union data taken in refresh; the button handlers that use it assume refresh has
    /// already run.
    /// </summary>
    private UserUnionData pro;

    /// <summary>
    /// True while the declaration input is shown in place of the note label.
    /// </summary>
    private bool isEditNow;

    protected override void Initialite()
    {

        instance = this; base.Initialite();
        
        // Lets the pending-applications marker in refresh show again each time this panel is
        // initialised.
        UserUnionData.flagshow = true;
        itemList.CellRenderName = "UnionMemberRender";

        applyBN.text = Localization.Get("unionapplybn");

        donateBN.text = Localization.Get("uniondonateBN");
        chaosBN.text = Localization.Get("unionchaosBN");

        warBN.text = Localization.Get("unionwarBN");
        boonBN.text = Localization.Get("unionboonBN");

        notePreTxt.text = Localization.Get("createUniondesc");
        dismissBN.text = Localization.Get("uniondismiss");

        leaveBN.text = Localization.Get("unionleavebn");
        
        // The union button's own sprite serves as the quality frame and its child texture as the
        // union icon; refresh fills both.
        classImg = unionBN.GetComponent<UISprite>();
        unionIcon = ObjectUtil.Find<UITexture>("unionIcon", unionBN.transform);
		
        // Submitting the input goes through the same saveInput path as the save button.
        EventDelegate.Add(inputItem.onSubmit, SaveHandler);
		preHandler();
    }

    public void SaveHandler()  
    {
        saveInput();
    }

    void refreshitem()
    {
        // The edit button appears only to managers and hides while editing, so editing cannot be
        // started twice.
        editBN.gameObject.SetActive(!isEditNow && Profile.Instance.userUnion.isManager());

        inputItem.isSelected = isEditNow;

        editSpt.gameObject.SetActive(isEditNow);

        noteTxt.text = Profile.Instance.userUnion.unions.declaration;

        noteTxt.gameObject.SetActive(!isEditNow);
    }

    public void preHandler()
    {
        // When the current time is past unionRpcTime the cached data is treated as stale and a
        // fresh info request is sent instead of drawing; otherwise the cached data is drawn
        // immediately.
        if (TimeUtil.GetNowInt() > Profile.Instance.userUnion.unionRpcTime)
        {
            new RpcUniongetinfo().GetRequest();
        }
        else
        {
            refresh();
        }
    }

    public void refresh()
    {
        pro = Profile.Instance.userUnion;

 

        // Without a union or a union name there is nothing to show, so the panel closes itself and
        // skips the rest.
        if ((pro.unions == null) || (pro.unions.unionName == null))
        {
            UIManager.Close(this);
            return;
        }

        GuildInfoData currInfo = pro.unions.getInfo();
        
        infoTxt.text = string.Format(Localization.Get("unioninfo"), pro.unions.unionName,pro.unions.id, pro.memberList.Count,currInfo.population, pro.unions.level);

        GuildInfoData nextInfo = pro.unions.getNextInfo();

        if (nextInfo != null)
        {
            // The float casts keep the ratio fractional and Clamp01 caps it, e.g. exp 150 of 300
            // gives 0.5 with the text 150/300, while exp 450 of 300 still only fills the bar.
            lvBar.value = Mathf.Clamp01((float)pro.unions.exp / (float)nextInfo.guildExp);            
            lvrBaTxt.text = pro.unions.exp + "/" + nextInfo.guildExp;
        } else
        {
            // No next-level info means the top level, so the bar is shown full with the max-level
            // tip.
            lvBar.value = 1;
            lvrBaTxt.text = Localization.Get("unionfulltip");
        }
        
        unionBN.gameObject.SetActive(true);
        classImg.spriteName = "fangpinzhi" + pro.unions.getQuality();
        unionIcon.mainTexture = Util.GetIconTexture(pro.unions.unionIcon);

        // Sorts the shared member list in place before handing it to the list view.
        pro.memberList.Sort(CompareFunc);

        itemList.setData(pro.memberList);
        
        refreshitem();

        noteTxt.GetComponent<TypewriterEffect>().enabled = true;

        // The leave button is hidden for the chairman, and dismiss shows only for a chairman who
        // is the last member.
        leaveBN.gameObject.SetActive(pro.curuserInfo.title != UserUnionData.TITLE_CHAIRMAN);
        applyBN.gameObject.SetActive(pro.isManager());
        dismissBN.gameObject.SetActive(pro.memberList.Count <= 1 && pro.curuserInfo.title == UserUnionData.TITLE_CHAIRMAN);
        memberSpt.gameObject.SetActive(pro.applyList.Count > 0 && UserUnionData.flagshow && pro.isManager());

        // The leave button's x position is -108 for a vice chairman and 59 for every other title.
        Function.SetLocalPostionX(leaveBN.transform, pro.curuserInfo.title == UserUnionData.TITLE_VICECHAIRMAN ? -108 : 59);
    }

    /// <summary>
    /// Orders by ascending title value, then by descending level within one title, e.g. (title 1,
    /// level 30) before (title 1, level 20) before (title 2, level 50); equal title and level
    /// return 0.
    /// </summary>
    private int CompareFunc(UnionMemberData a, UnionMemberData b)
    {
        if (a.title < b.title)
            return -1;
        else if (a.title > b.title)
            return 1;
        else
        {
            if (a.userInfo.level < b.userInfo.level)
                return 1;
            else if (a.userInfo.level > b.userInfo.level)
                return -1;
        }
        return 0;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == donateBN.gameObject)
        {
            preHandler();
            UIManager.Open<UnionDonatePopup>();
        }
        else if (go == chaosBN.gameObject)
        {
            StartCoroutine(gotoUnionChaosgvg());
        }
        else if (go == boonBN.gameObject)
        {
            UIManager.Open<UnionBoonPopup>();
        }
        else if (go == applyBN.gameObject)
        {
            preHandler();
            UIManager.Open<UnionApplyPopup>();
        }
        else if (go == warBN.gameObject)
        {
            // War is blocked when the player joined within the last 24 hours and has a nonzero
            // leave time; the tip shows the time left, e.g. joined 3600 s ago gives 86400 - 3600 =
            // 82800 s.
            if (Profile.Instance.userUnion.joinUnionIn24() && Profile.Instance.user.leaveUnionTime != 0)
            {
                UIManager.Open<PopUpUI>().SetPopUI(string.Format(Localization.Get("unionwarlimit"),
                                                                 TimeUtil.FormatTime2(86400 - (TimeUtil.GetNowInt()-Profile.Instance.userUnion.curuserInfo.createTime), 1)));
                return;
            }

            UIManager.Open<UnionWarPopup>();
        }
        else if (go == descBN.gameObject)
        {
            UIManager.Open<UnionDescPopup>();
        }
        else if (go == dismissBN.gameObject)
        {
            // Dismiss and leave both call quitUnion; refresh decides which of the two is visible.
            pro.quitUnion();
        }
        else if (go == leaveBN.gameObject)
        {
            pro.quitUnion();
        }
        else if (go == editBN.gameObject)
        {
            isEditNow = true;
            refreshitem();
        }
        else if (go == saveBN.gameObject)
        {
            saveInput();
        }
        else if (go == unionBN.gameObject && pro.isManager())
        {
            UIManager.Open<UnionIconPopup>().refresh(true);
        }
    }

    void saveInput()
    {
        // Editing ends before the check, so both branches redraw with the note label visible
        // again.
        isEditNow = false;

        // An empty input or an unchanged declaration skips the server call and only restores the
        // view.
        if (inputItem.value != string.Empty && inputItem.value != noteTxt.text)
            StartCoroutine(renameHandler());
        else
            refreshitem();
    }

    /// <summary>
    /// Static, so it works only from shared profile data and CoroutineUtil. It waits for the gvg
    /// info request and a frame end, then on ret 0 picks a popup: steps below 2 show the normal
    /// popup, steps 2 to 4 show the award popup only when the union has not joined or has no
    /// target, and step 5 or above always shows the award popup.
    /// </summary>
    public static IEnumerator gotoUnionChaosgvg()
    {
        UserUnionData pro = Profile.Instance.userUnion;

        RpcUniongvginfo rpc = new RpcUniongvginfo();
        yield return CoroutineUtil.Instance.StartCoroutine(rpc.execute());
        yield return new WaitForEndOfFrame();
        if (rpc.getInfoData != null && rpc.getInfoData.ret == 0)
        {
            int step = pro.getStep();
            if (step < 5)
            {
                bool groupfail = (pro.unions.gvgJoin == 0 || pro.chaosgvgTarget == null);
                CoroutineUtil.Instance.StartCoroutine(chaosgvgRefresh(step > 1 ? groupfail : false));
            }
            else
                CoroutineUtil.Instance.StartCoroutine(chaosgvgRefresh(true));
        }
    }

    /// <summary>
    /// If the wanted popup is already open it is refreshed in place; otherwise the other popup is
    /// closed first, 0.2 s pass, and then the wanted one is opened.
    /// </summary>
    static IEnumerator chaosgvgRefresh(bool awardshow)
    {
        if (awardshow)
        {
            if (ChaosgvgAwardPopup.instance)
                ChaosgvgAwardPopup.instance.refresh();
            else
            {
                if (ChaosgvgPopup.instance)
                    UIManager.Close<ChaosgvgPopup>();

                yield return new WaitForSeconds(0.2f);

                UIManager.Open<ChaosgvgAwardPopup>();
            }
        }           
        else
        {
            if (ChaosgvgPopup.instance)
                ChaosgvgPopup.instance.refresh();
            else
            {
                if (ChaosgvgAwardPopup.instance)
                    UIManager.Close<ChaosgvgAwardPopup>();

                yield return new WaitForSeconds(0.2f);

                UIManager.Open<ChaosgvgPopup>();
            }
        }
    }

    /// <summary>
    /// Waits for the declaration request to finish, then writes the input into the cached union so
    /// refreshitem shows the new text.
    /// </summary>
    public IEnumerator renameHandler()
    {
        yield return StartCoroutine(new RpcUnionsetdeclaration(inputItem.value).execute());

        Profile.Instance.userUnion.unions.declaration = inputItem.value;

        refreshitem();
    }

    protected override void Terminate()
    {

        // Destroy global variable.

        instance = null;


        base.Terminate();
    }
}
