/*
 * Shows a modal pause menu. Opening it sets Time.timeScale to 0. Terminate restores the scale to
 * fightUI's SpeedMode, or to 1 when there is no fight HUD. Callers set callbacks and labels
 * through SetPopUI. A click runs the matching callback if it is set and then closes the menu. The
 * game_pause event closes it too, and its listener is added in Initialite and removed in
 * Terminate.
 */
using UnityEngine;

public class GamePauseUI : BaseGamePauseUI, IModal
{
	public QuitDelegate OnQuit;
	public ContinueDelegate OnContinue;
	public GiveUpDelegate OnGiveUp;

	public static GamePauseUI instance;

	protected override void Initialite()
	{
		base.Initialite(UIBase.HomeButtonType.NONE);
		instance = this;

		// These are the default labels, which SetPopUI can replace when a non-null label is given.
		btn1.text = Localization.Get("pause_quit");
		btn2.text = Localization.Get("pause_returnStage");
		Time.timeScale = 0;
		UIEventCenter.AddEventListener("game_pause", gamePauseSet);
	}

    public void gamePauseSet(GameObject go)
    {
        UIManager.Close(this);
    }

	public void SetPopUI(QuitDelegate quitCallBack, ContinueDelegate continueCallBack = null, GiveUpDelegate giveUpCallBack = null, string btn1Label = null, string btn2Label = null, string btn3Label = null)
	{
		OnQuit = quitCallBack;
		OnContinue = continueCallBack;
		OnGiveUp = giveUpCallBack;
		if (btn1Label != null)
		{
			btn1.text = btn1Label;
		}
		if (btn2Label != null)
		{
			btn2.text = btn2Label;
		}
		// The third button appears only when a label is passed for it.
		if (btn3Label != null)
		{
			btn3.gameObject.SetActive(true);
			btn3.text = btn3Label;
		}
		else
		{
			btn3.gameObject.SetActive(false);
		}
		this.refresh();
	}
	
	private void refresh()
	{
		// btn2 is hidden when there is no MainGame instance.
		if (MainGame.instance==null)
        {
            btn2.gameObject.SetActive(false);
		}
	}

	protected override void Terminate()
	{
		instance = null;
		UIEventCenter.RemoveEventListener("game_pause", gamePauseSet);
		if(fightUI.instance!=null)
            Time.timeScale = fightUI.instance.SpeedMode;
		else 
		    Time.timeScale = 1;
		base.Terminate();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		// btn1 runs OnContinue, btn2 runs OnQuit and btn3 runs OnGiveUp, each skipped if null.
		if (btn1.gameObject == go)
		{
			if (OnContinue != null)
			{
				OnContinue();
			}
		}
		else if (btn2.gameObject == go)
		{
			if (OnQuit != null)
			{
				OnQuit();
			}
		}
		else if (btn3.gameObject == go)
		{
			if (OnGiveUp != null)
			{
				OnGiveUp();
			}
		}
		// The menu closes after any click that reaches this handler, even one matching none of the
		// three buttons.
		UIManager.Close(this);
	}

	public delegate void QuitDelegate();

	public delegate void ContinueDelegate();

	public delegate void GiveUpDelegate();
}
