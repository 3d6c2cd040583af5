/*
 * One toggle row in the push-notification list of the settings popup. Its data is a push-function
 * index from 1 to Global.PUSHFUNC_TAVERN. Clicking saves the whole flag set to the server.
 */
using System.Collections;
using UnityEngine;

public class CorpsInfoRender : UITemplate
{
	private UIZoomButton markBN;
	private UIToggle tolstate;
	public UIEventListener goBNListener;
	private int dat;
	
	protected override void Initialite ()
	{
		base.Initialite ();
		Transform p = transform;
		markBN = ObjectUtil.Find<UIZoomButton> ("bn", p).GetComponent<UIZoomButton> ();
		tolstate = markBN.GetComponent<UIToggle> ();
		goBNListener = UIEventListener.Get (markBN.gameObject);
		goBNListener.onClick = ButtonClickHandler;
	}
	
	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		base.ButtonClickHandler (go);
		if (go == markBN.gameObject) {
			StartCoroutine (RefreshControl ());
		}
	}
	
	private IEnumerator RefreshControl ()
	{
		// The full flag string is rebuilt, with each entry followed by ';'. This row gets 0 if its
		// toggle is on and 1 if off, and every other row keeps its stored flag. E.g. with three
		// functions, row 2 turned off and the others stored as 0, the string is "0;1;0;".
		int t = tolstate.value ? 0 : 1;
		string newstr = string.Empty;
		for (int i=0; i<Global.PUSHFUNC_TAVERN; i ++) {
			if (dat == i + 1) {
				newstr += t;
			} else {
				newstr += Profile.Instance.userExtend.getPushFlag (i + 1);
			}
			newstr += ";";
		}
		yield return StartCoroutine (new RpcUsersavepushflag (newstr).execute ());
		// After the save coroutine finishes, the toggle is reset from the stored flag, where 0
		// means on.
		tolstate.value = Profile.Instance.userExtend.getPushFlag (dat) == 0;
	}
	
	protected override void OnDataChange (object objData)
	{
		dat = (int)objData;
		markBN.text = Localization.Get ("corpsfuncinfo" + dat);
		tolstate.value = Profile.Instance.userExtend.getPushFlag (dat) == 0;
	}
}
