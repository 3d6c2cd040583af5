/*
 * Popup that lists activity drop items with ActivityDropRender cells. SetPopUI sizes the
 * background to the list, stores an optional quit callback and passes the items to an Award
 * object. A button click closes the popup and then invokes the callback.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Class : 活动掉落展示弹出框.
/// </summary>
public class PopActivityDropUI : BasePopActivityDropUI, IForward,IModal
{
	public static PopActivityDropUI Instance;
	public delegate void QuitDelegate();
	public QuitDelegate OnQuit;
	public ItemToolTip itemToolTip;
	
	#region  基类的方法
	
    protected override void Initialite()
    {
        base.Initialite();
		Instance = this;
		btnOK2.text = Localization.Get("invitationBN1");
		list.CellRenderName = "ActivityDropRender";
    }
	
    #endregion
	
    #region 接口方法
	
    public void SetPopUI(string title, List<ItemData> awalist, QuitDelegate quitCallBack = null)
    {
        titleTxt.text = title;
        list.setData(awalist, true);
        // The background grows by 45 for each item beyond the first and is capped at 250: three
        // items add 90, and an empty list subtracts 45.
        bg1.height += 45 * (awalist.Count-1);
        bg1.height = Mathf.Min(bg1.height, 250);
 		

        OnQuit = quitCallBack;
		
		Award award = new Award(awalist);
		award.getAward(0, Localization.Get("fininshtip2"));
		
    }
	
    #endregion
	
    #region 按钮事件
	
    protected override void ButtonClickHandler(GameObject gameObj)
    {
		if (btnOK2.gameObject)
		{
			UIManager.Close <PopActivityDropUI>();
			
			if (OnQuit != null)
			{
				// Invoked after Close, so the callback runs once this popup has been closed.
				OnQuit();
			}
		}

    }
	
    #endregion

	protected override void Terminate()
	{
		base.Terminate ();
	}
}
