/*
 * Lets the player set or change the corps name, with a random-name generator fed by a localized
 * name asset. A first name is sent straight to the server. Changing an existing name first asks
 * the player to confirm the NAME_CHANGECOST price, and the request is sent from changeAction.
 */
using UnityEngine;
using System.Text;

public class CorpsNamePopup : BaseCorpsNamePopup, IModal
{
	private string[] args;

	protected override void Initialite ()
	{
		base.Initialite (UIBase.HomeButtonType.SHOW);
		titleTxt.text = Localization.Get ("corpsnamet");
		tipTxt.text = Localization.Get("createnametips");
	}

	private void Start ()
	{
		LoadNameData ();
	}

	public void LoadNameData ()
	{
		TextAsset ta = Assets.Load (Global.LanguagePre + "namedata") as TextAsset;
		string str = ta.text;
		// The asset text is split on '&' into sections. Each section is a newline-separated list
		// of name parts used by changeName.
		args = str.Split ('&');
		if (Profile.Instance.user.name == string.Empty) {
			changeName ();
		} else {
			inputItem.value = Profile.Instance.user.name;
		}
	}

	void changeName ()
	{
		string arcName = string.Empty;
		Random.seed = TimeUtil.GetNowInt ();
		// One line is picked per section with Random.Range(1, Length - 1), whose upper bound is
		// exclusive. The first and last lines of a section are never chosen: e.g. a 5-line section
		// yields index 1 to 3.
		for (int i = 0; i < args.Length; i++) {
			string[] arr = args [i].Split ('\n');
			//姓名格式 =》 姓+名
			int nowint = Random.Range (1, arr.Length - 1);
			// Every section after the first is prefixed with the "andtip" joiner, except in the
			// SEA language. Carriage returns are stripped from the chosen line.
			arcName = arcName + ((i == 0 || MainGame.instance.LanguageType == (int)LanguageType.SEA) ? string.Empty : Localization.Get ("andtip")) + arr [nowint].Replace ("\r", string.Empty);
		}
		inputItem.value = arcName;
	}

	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		if (go == closeBN.gameObject) {
			UIManager.Close (this);
		} else if (go == autoBN.gameObject) {
			changeName ();
		} else if (go == okBN.gameObject) {
			byte[] temp = System.Text.Encoding.UTF8.GetBytes (inputItem.value);
			// Names longer than 18 UTF-8 bytes are rejected and the field is cleared. E.g. six
			// 3-byte CJK characters (18 bytes) pass and seven do not.
			if (temp.Length > 18) {
				UIManager.Open<PopTipUI> ().SetPopUI (Localization.Get ("createnametips"));
				inputItem.value = string.Empty;
				return;
			}
			// Empty names, and names containing a newline, an ASCII space or an ideographic space
			// (U+3000), are rejected but left in the field.
			if (inputItem.value == string.Empty || inputItem.value.IndexOf ("\n") != -1 || inputItem.value.IndexOf (" ") != -1 || inputItem.value.IndexOf ("\u3000") != -1) {
				UIManager.Open<PopTipUI> ().SetPopUI (Localization.Get ("createwrongtip2"));
				return;
			}
			if (Profile.Instance.user.name != string.Empty) {
				UIManager.Open<PopUpUI> ().SetPopUI (2, string.Format (Localization.Get ("corpsnameask"), UserData.NAME_CHANGECOST), null, null, changeAction);
			} else {
				if (Profile.Instance.userExtend.isInGuide ()) {
					Profile.newHandStep = 1002;
				}
				new RpcUsersetname (inputItem.value).GetRequest ();
				UIManager.Close (this);
			}
		}
	}
	
	private void changeAction (GameObject go, bool confirm)
	{
		// Runs only when the player confirms and CheckPrice passes for the name change cost.
		// Otherwise the popup stays open.
		if (confirm && Profile.Instance.CheckPrice (102, 0, UserData.NAME_CHANGECOST, true)) {
			if (Profile.Instance.userExtend.isInGuide ()) {
				Profile.newHandStep = 1002;
			}
			new RpcUsersetname (inputItem.value).GetRequest ();
			UIManager.Close (this);
		}
	}

	protected override void Terminate ()
	{
		base.Terminate ();
	}
}
