/*
 * Draws one union row in the join list and sends apply or cancel requests for it. OnDataChange
 * fills in the name, quality frame, icon, member count against population, and level. It shows
 * cancel when the player has already applied to this union and apply otherwise. The background
 * alpha comes from the union's position in the profile's list.
 */
using UnityEngine;
using System;

public class UnionListRender : UITemplate {

    private UILabel nameTxt;

    private UILabel numTxt;

    private UISprite classImg;
	
	private UISprite autobg = null;

    private UITexture unionIcon;
	
	private UIZoomButton cancelBN;
	
	private UILabel lvTxt;

    private UIZoomButton applyBN;

    private UIEventListener goListener;

    private UIEventListener goListener2;

	private UnionData info;

    protected override void Initialite() {
		base.Initialite();
		Transform tran = this.transform;
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", tran).GetComponent<UILabel>();
		numTxt = ObjectUtil.Find<UILabel>("numTxt", tran).GetComponent<UILabel>();
		classImg = ObjectUtil.Find<UISprite>("classImg", tran).GetComponent<UISprite>();
		autobg = ObjectUtil.Find<UISprite>("autobg", tran).GetComponent<UISprite>();
		unionIcon = ObjectUtil.Find<UITexture>("unionIcon", tran).GetComponent<UITexture>();
		cancelBN = ObjectUtil.Find<UIZoomButton>("cancelBN", tran).GetComponent<UIZoomButton>();
		lvTxt = ObjectUtil.Find<UILabel>("lvTxt", tran).GetComponent<UILabel>();
		applyBN = ObjectUtil.Find<UIZoomButton>("applyBN", tran).GetComponent<UIZoomButton>();
		goListener = UIEventListener.Get(applyBN.gameObject);
		goListener.onClick = ButtonClickHandler;
		goListener2 = UIEventListener.Get(cancelBN.gameObject);
		goListener2.onClick = ButtonClickHandler;
		
		applyBN.text = Localization.Get("unionApply");
		cancelBN.text = Localization.Get("unionlistapplynot");
    }

	/// <summary>
	/// Apply is refused with a tip once the player's applications reach APPLY_LIMIT. Only the apply
	/// and cancel buttons have listeners here, so the else branch is cancel, which sends 1 instead
	/// of 0.
	/// </summary>
	protected override void ButtonClickHandler(GameObject go) {
		base.ButtonClickHandler(go);
		if(go == applyBN.gameObject) {
			if(Profile.Instance.userUnion.userapplyList.Count >= UserUnionData.APPLY_LIMIT) {
				UIManager.Open<PopTipUI>().SetPopUI(string.Format(Localization.Get("unionapplytip"),UserUnionData.APPLY_LIMIT));
				return;
			}
			new RpcUnionapply(info,0).GetRequest();
		} else {
			new RpcUnionapply(info,1).GetRequest();
		}
	}
	
	protected override void OnDataChange(object pro) {
		base.OnDataChange(data);
		if(data == null){
			return;
		}
		info = data as UnionData;
		nameTxt.text = info.unionName;
		classImg.spriteName = "fangpinzhi"+info.getQuality();
		unionIcon.mainTexture = Util.GetIconTexture(info.unionIcon);
		// The member cap shown is population from info.getInfo().
		numTxt.text = info.members+"/"+info.getInfo().population;
		lvTxt.text = string.Format(Localization.Get("unionlistlv"),info.level);
		cancelBN.gameObject.SetActive(Profile.Instance.userUnion.CheckApply(info.id));
		// Exactly one of the two buttons is active, the opposite of cancelBN's state set just
		// above.
		applyBN.gameObject.SetActive(!cancelBN.gameObject.activeSelf);
		int index = Profile.Instance.userUnion.unionList.IndexOf(info);
		// Even indices in unionList get alpha 1 and odd ones get 0; for example, index 3 hides the
		// background. A union missing from the list gives -1, and -1 % 2 is -1 in C#, so its alpha
		// is also 0.
		autobg.alpha = index%2 != 0 ? 0 : 1;
	}
}
