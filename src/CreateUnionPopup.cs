/*
 * A form for founding a union shows the level and gold requirements in green or red and picks a
 * random icon if none is given. On confirm it checks the name and announcement before sending the
 * create request. The icon button opens UnionIconPopup. refresh is public and takes an icon name,
 * and the static instance lets other code reach the open form.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class CreateUnionPopup : BaseCreateUnionPopup, IModal
{
    public static CreateUnionPopup instance;
    public UISprite classImg;
    public UITexture unionIcon;
    private string unionIcont;

    public CreateUnionPopup()
    {
        
    }

    protected override void Initialite()
    {
        base.Initialite(UIBase.HomeButtonType.SHOW);
        instance = this;

        titleText.text = Localization.Get("unionCreate");

        txtTip1.text = Localization.Get("createtxttip1");
        txtTip3.text = Localization.Get("createtxttip3");

        tipText.text = Localization.Get("createUnionNeed");
        announcementText.text = Localization.Get("createUniondesc");
        guildNameText.text = Localization.Get("createUnionname");
        okBN.text = Localization.Get("createUnionOkbn");

        // The class sprite is the one on unionBN itself and the icon texture is its child, which
        // overrides the public fields.
        classImg = unionBN.GetComponent<UISprite>();
        unionIcon = ObjectUtil.Find<UITexture>("unionIcon", unionBN.transform);

        this.refresh();
    }

    public void refresh(string icont = "")
    {
        unionIcont = icont;

        t1.text = string.Format(Localization.Get("createUnionNeedt1"), UserUnionData.CREATE_LEVEL, Profile.Instance.user.level);
        t2.text = string.Format(Localization.Get("createUnionNeedt2"), UserUnionData.CREATE_GOLD_COST);

        // The OK button is usable only when both hold; for example, enough level but too little
        // gold leaves it gray.
        bool okt1 = Profile.Instance.user.level >= UserUnionData.CREATE_LEVEL;
        bool okt2 = Profile.Instance.user.gold >= UserUnionData.CREATE_GOLD_COST;

        checkHandler(t1, checkT1, okt1);
        checkHandler(t2, checkT2, okt2);
        this.okBN.graydisabled = !(okt1 && okt2);

        // If either requirement fails, the edit area is hidden and the layout shrinks: the content
        // moves to y 200 and the background height becomes 273.
        if (!okt1 || !okt2)
        {
            this.editSpt.gameObject.SetActive(false);
            Function.SetLocalPostionY(conSpt.transform, 200);
            bg.height = 273;
        }

        classImg.spriteName = "fangpinzhi" + 0;
        // An empty icon name, which is the default, picks one of the five icons at random. The int
        // Random.Range excludes its upper bound, so the index is 0 to 4.
        if (unionIcont == string.Empty)
        {
            string[] iconlist = { "skill_10", "skill_15", "skill_119", "skill_17", "skill_103" };
            
            unionIcont = iconlist[UnityEngine.Random.Range(0, iconlist.Length)];
        }
        unionIcon.mainTexture = Util.GetIconTexture(unionIcont);
    }

    private void checkHandler(UILabel txt, UISprite mark, bool ok)
    {
        txt.color = ok ? Color.green : Color.red;
        Function.SetGray(mark.gameObject, !ok);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        if (go == this.closeBN.gameObject)
        {
            UIManager.Close(this);
            return;
        }
        else if (go == this.okBN.gameObject)
        {
            // The name is rejected if it contains a newline, an ASCII space or a full-width space.
            if (guildNameTextInput.text.IndexOf("\n") != -1 ||
                guildNameTextInput.text.IndexOf(" ") != -1 ||
                guildNameTextInput.text.IndexOf("　") != -1 )
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("createwrongtip2"));
                return;
            }

            // Both the name and the announcement must be non-empty.
            if (this.guildNameTextInput.text != string.Empty
                && this.announcementTextInput.text != string.Empty)
            {
                StartCoroutine(saveUnion());

            }
            else
            {
                UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("createwrongtip"));
            }
            return;
        }
        else if(go == unionBN.gameObject)
        {
            UIManager.Open<UnionIconPopup>().refresh(false);
        }
    }

    /// <summary>
    /// The create request is sent, and the popup closes after one end-of-frame wait without
    /// checking the request's outcome here.
    /// </summary>
    IEnumerator saveUnion()
    {
        new RpcUnioncreate(this.guildNameTextInput.text, 0, this.announcementTextInput.text, this.unionIcont).GetRequest();
        yield return new WaitForEndOfFrame();
        UIManager.Close(this);
        yield break;
    }

    protected override void Terminate()
    {
        instance = null;
        base.Terminate();
    }
}
