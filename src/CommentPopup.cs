/*
 * Shows a review prompt whose second button opens a web page at a URL fetched from the server
 * after the first frame. Until that URL arrives the button does nothing, and the other two buttons
 * just close the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CommentPopup : BaseCommentPopup, IModal
{
	private string commenturl=string.Empty;
	
	protected override void Initialite(){
		base.Initialite ();
		nameTxt.text = Localization.Get("commenttitle");
		bn1.text = Localization.Get("commentpopbn1");
		bn2.text = Localization.Get("commentpopbn2");
		tipTxt.text = Localization.Get("commentpop");
		this.StartCoroutine(Begin());
	}
	
	public IEnumerator Begin(){
		yield return new WaitForEndOfFrame();
		RpcUsergetcommenturl rpc =new RpcUsergetcommenturl(2);
		yield return this.StartCoroutine(rpc.execute());
		commenturl = rpc.getInfoData.url;
	}
	
	protected override void ButtonClickHandler(UnityEngine.GameObject go){
		if (go == closeBN.gameObject) {
			UIManager.Close(this);
		} else if (go == bn1.gameObject) {
			UIManager.Close(this);
		} else if (go == bn2.gameObject) {
			// commenturl stays empty until Begin finishes.
			if(commenturl != string.Empty){
				SDK.TryShowWebNew(commenturl);
				UIManager.Close(this);
			}
		}
	}

	
}
