/*
 * Draws one icon cell and handles its click. With the popup's rpcsave set, it sends a set-icon
 * request; otherwise it passes the icon to an open CreateUnionPopup. Either way it then closes the
 * icon popup.
 */
using UnityEngine;

public class UnionIconRender : UITemplate {

	private UITexture img;
	
	private UIEventListener goBNListener;

	private SkillInfoData pro;

    protected override void Initialite() {
		base.Initialite();
		Transform tran = this.transform;
		img = ObjectUtil.Find<UITexture>("img", tran).GetComponent<UITexture>();
		// The listener sits on the whole cell, so a click anywhere on it picks this icon.
		goBNListener = UIEventListener.Get(this.gameObject);
		goBNListener.onClick = ButtonClickHandler;
    }

	protected override void ButtonClickHandler (GameObject go) {
		base.ButtonClickHandler(go);
		if(UnionIconPopup.instance.rpcsave) {
			new RpcUnionseticon(pro.icon).GetRequest();
		}else if(CreateUnionPopup.instance){
			CreateUnionPopup.instance.refresh(pro.icon);
		}
		if(UnionIconPopup.instance) {
			UIManager.Close<UnionIconPopup>();
		}
	}

	protected override void OnDataChange(object objData) {
		pro = objData as SkillInfoData;
		img.mainTexture = Util.GetIconTexture(pro.icon);
	}
	
    protected override void OnCellDestroyed () {
		base.OnCellDestroyed();
		img = null;
    }
}
