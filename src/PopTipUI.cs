/*
 * Short-lived tip popup. SetPopUI moves it to the UIForward layer, sets the text and starts a
 * timer that closes it after waitTime seconds.
 */
using UnityEngine;
using System.Collections;

//警告和提示弹出框
public class PopTipUI : BasePopTipUI,IForward,INotHideMain
{
    public static PopTipUI instance;
    protected override void Initialite()
    {
        instance = this;
        base.Initialite();
    }
    public float waitTime = 1.5f;
    public void SetPopUI(string centralLabelInfo)
    {
        gameObject.layer = LayerMask.NameToLayer("UIForward");//在前台显示
        if (!string.IsNullOrEmpty(centralLabelInfo))
        {
            descTxt.text = centralLabelInfo;
        }
        else
        {
            descTxt.text = string.Empty;
        }
        // Runs on MainGame.instance, so the timer does not depend on this popup's own coroutines.
        MainGame.instance.StartCoroutine(ShowInfo());
    }
    public IEnumerator ShowInfo()
    {
        yield return new WaitForSeconds(waitTime);
        // Terminate clears instance, so a popup that was already closed is not closed again.
        if(instance != null)
        {
            UIManager.Close<PopTipUI>();
        }
    }
    protected override void Terminate()
    {
        instance = null;
        base.Terminate();
    }
}
