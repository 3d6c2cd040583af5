/*
 * Shows a debug login panel. Its OnGUI text field edits the device id and writes each value to
 * Profile.deviceId, and it is prefilled from the "name" preference that the login screens save.
 * The start button swaps this panel for LoginUIJp.
 */
using UnityEngine;

public class LoginUI2 : BaseLoginUI2, IPushPanel
{
	/*--------------------Fields--------------------*/
	#region Fields 
	
	#region Global

	
	#endregion
	
	/*--------------------Predicate--------------------*/
	
	private string uid = "aa";
	#endregion
	
	#region Methods 

	protected override void ButtonClickHandler(UnityEngine.GameObject go)
	{

		if (go.gameObject == beginGame.gameObject)
		{
			UIManager.Open<LoginUIJp>();
			UIManager.Close(this);
		}
		
	}




	private void refreshbg()
	{
		float scaleX = UIManager.mainwidth / 1024f;
		bg.width = UIManager.mainwidth;
		bg.height = (int)(768f * scaleX);

	}

	void OnGUI() {
		GUI.Label (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 50, 200, 40), "deviceId");
		// Input is capped at 125 characters, and the field is redrawn and read back on every GUI
		// event.
		uid = GUI.TextField (new Rect (Screen.width / 2 - 100, Screen.height / 2, 100, 40), uid, 125);
		Profile.deviceId = uid;
	}
	
	/// <summary>
	/// Load assets
	/// </summary>
	protected override void Initialite()
	{
		base.Initialite();
		

		bg.mainTexture = Util.GetImgMap("loginjppic");
		
		string uidkey = PlayerPrefs.GetString ("name");
		if (uidkey != string.Empty) {
			uid = uidkey;
		}
		refreshbg();
	}
	#endregion
}
