/*
 * Reward popup. Initialite plays a sound and prepares the list, and SetPopUI fills the title, list
 * and background height and stores the quit callback. A click closes the popup, runs the callback
 * and then checks the guide step.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Class : 奖励领取弹出框.
/// </summary>
public class PopAwardUI : BasePopAwardUI, IForward, IModal
{
    public delegate void QuitDelegate();
    public QuitDelegate OnQuit;

    #region  基类的方法

    protected override void Initialite()
    {
        base.Initialite();
        DelayPlaySound.playSoundNow(9);
        list.CellRenderName = "AwardRender";
		btnOK2.text =  Localization.Get("okBN");
    }

    #endregion

    #region 接口方法

    public void SetPopUI(string title, List<ItemData> awalist, QuitDelegate quitCallBack = null)
    {
        // An empty title falls back to the common localized reward title; a null title does not.
        if (title == string.Empty)
        {
            title = Localization.Get("commonAwardTitle");
        }
        titleTxt.text = title;
        list.setData(awalist, true);
        // Grows by 45 for each item beyond the first, capped at 250: four items add 135 before the
        // cap applies.
        bg1.height += 45 * (awalist.Count-1);
        bg1.height = Mathf.Min(bg1.height, 250);
 		

        OnQuit = quitCallBack;
    }

    #endregion

    #region 按钮事件

    protected override void ButtonClickHandler(GameObject gameObj)
    {
		if (btnOK2.gameObject)
        {
            UIManager.Close<PopAwardUI>();

            if (OnQuit != null)
            {
                OnQuit();
            }
			
            PlayGuide();
        }

    }
    #endregion

    public void PlayGuide()
    {
        // Read on each call, and PlayGuide runs after OnQuit, so a step changed by the callback is
        // seen here.
        int step = Profile.Instance.userExtend.newstep;

        print("popawardui" + step);
        if (step == 2013)
        {
            GuideManager.StartGuide(2015);
        }
    }

	protected override void Terminate()
	{
		base.Terminate ();
	}

}
