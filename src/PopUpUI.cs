/*
 * General message popup with either a single OK button or an OK/cancel pair, optional central and
 * bottom texts, and a choice callback. The static Show helpers open it through UIManager and fill
 * it, and ShowAndWait lets a coroutine wait until it is gone. Growth of the bottom text resizes
 * the backgrounds and shifts the popup. The static isTween picks the home-button mode in
 * Initialite and is reset to true in Terminate.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Class : 弹出框. 
/// Function : 显示提示内容.
/// </summary>
public class PopUpUI : BasePopUpUI, IForward,IModal
{
    public delegate void ChooseDelegate(GameObject go, bool confirm);
    /// <summary>
    /// The buttonType values of SetPopUI; PopType and PopUpType are other names for the same set.
    /// </summary>
    public class BTN_MODE { public const int Default = 0, SURE = 1, OKCANCLE = 2; }
    public class PopType : BTN_MODE { }
    public class PopUpType : BTN_MODE { }
    //选择弹出选择时的委托
    public ChooseDelegate OnChoose;

    public static bool isChoose = false;
	public static PopUpUI instance;

    public static bool isTween = true;
    /// <summary>
    /// Waits frame by frame until popup compares equal to null, which in Unity is also true once
    /// the object has been destroyed.
    /// </summary>
    public static IEnumerator ShowAndWait(string text)
    {
        PopUpUI popup = PopUpUI.Show(text);
        popup.gameObject.layer = LayerMask.NameToLayer("UIForward");
        while (popup != null)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    public static PopUpUI Show(string text,object info,bool istween)
    {
        // Set before Open because Initialite reads it; Terminate resets it, so the value applies
        // only to this popup.
        isTween = istween;
        PopUpUI ui = UIManager.Open<PopUpUI>();
        ui.SetPopUI(text, info);
		
        return ui;
    }

    public static PopUpUI Show(string text)
    {
        PopUpUI ui = UIManager.Open<PopUpUI>();
        ui.SetPopUI(text);

        return ui;
    }


    protected override void Initialite()
    {
        base.Initialite(isTween ? HomeButtonType.HIDE : HomeButtonType.NONE);
		instance = this;
		
		okBN2.text = Localization.Get("okBN");
		okBN.text = Localization.Get("okBN");
		closeBN.text = Localization.Get("cancelBN");
    }

    public void SetPopUI(string text)
    {
        // The text goes to the central label, with the single OK button.
        this.SetPopUI(1, text);
    }

    public void SetPopUI(string text, object info)
    {
		// Here the text goes to the bottom label. A non-null info picks mode 1 and null picks mode
		// 0, and both modes show only okBN2.
		if (info != null)
		{
			this.SetPopUI(1, null, text, info);
		}else{
			this.SetPopUI(0, null, text, info);
		}

    }

    /// <param name="centralLabelInfo">正中Label的文本</param>
    /// <param name="bottomLabelInfo">底部Label的文本</param>

    public void SetPopUI(int buttonType, string centralLabelInfo, string bottomLabelInfo = null, object info = null, ChooseDelegate chooseCallback = null)
    {
        // Modes 0 and 1 show only okBN2, and mode 2 shows closeBN and okBN. Any other value leaves
        // those two as they were and keeps okBN2 hidden.
        okBN2.gameObject.SetActive(false);
        switch (buttonType)
        {
            case 0:
            case 1:
                closeBN.gameObject.SetActive(false);
                okBN.gameObject.SetActive(false);
                okBN2.gameObject.SetActive(true);
                break;
            case 2:
                closeBN.gameObject.SetActive(true);
                okBN.gameObject.SetActive(true);
                break;
        }

        // Height before the new bottom text is set, so the difference below is the growth caused
        // by that text.
        int offsetHeight = tipTxt.height;

        if (!string.IsNullOrEmpty(centralLabelInfo))
        {
            descTxt.text = centralLabelInfo;
        }
        else
        {
            descTxt.text = string.Empty;
        }

        if (!string.IsNullOrEmpty(bottomLabelInfo))
        {
            tipTxt.text = bottomLabelInfo;
        }
        else
        {
            tipTxt.text = string.Empty;
        }

        int height = tipTxt.height - offsetHeight;

        // The backgrounds grow only when the growth is above 50: 80 adds 80 to both. The popup is
        // shifted by half the growth in either case, so 80 gives -40.
        if (height > 50)
        {
            bg0.height += height;
            bg1.height += height;
        }

        Function.SetLocalPostionY(base.transform, -height / 2f);

        // With no central text, the bottom label is moved to half its own height.
        if (descTxt.text == string.Empty)
        {
            Function.SetLocalPostionY(tipTxt.transform, tipTxt.height / 2);
        }

        // A non-null info leaves itemInfo untouched here.
        if (info == null)
        {
            itemInfo.gameObject.SetActive(false);
        }

        OnChoose = chooseCallback;
    }

    public void SetBtnText(string btn1, string btn2)
    {
        closeBN.text = btn1;
        okBN.text = btn2;
    }

    protected override void ButtonClickHandler(GameObject gameObj)
    {
        // Cancel runs the callback before closing, while OK closes first and then runs it; both
        // set isChoose beforehand.
        if (gameObj == closeBN.gameObject)
        {
            isChoose = false;
            if (OnChoose != null)
            {
                OnChoose(gameObj, false);
            }
            UIManager.Close<PopUpUI>();
        }
        else if (gameObj == okBN.gameObject || gameObj == okBN2.gameObject)
        {
            isChoose = true;
            UIManager.Close<PopUpUI>();
            if (OnChoose != null)
            {
                OnChoose(gameObj, true);
            }
        }
    }
    protected override void Terminate()
    {
		// Resetting isTween makes the next popup use HomeButtonType.HIDE unless Show sets it
		// again.
		isTween = true;
        base.Terminate();
        instance = null;
    }
}
