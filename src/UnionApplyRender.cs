/*
 * Each cell shows one applicant's name, level and portrait. Its two buttons send RpcUnioncheck
 * with 1 for accept or 0 for reject.
 */
using UnityEngine;

public class UnionApplyRender : UITemplate
{
    private UIZoomButton cancelBN;
    private UISprite heroImg;
    private UILabel nameTxt;
    private UILabel lvTxt;
    private UIZoomButton okBN;
    private UIEventListener goListener;
    private UIEventListener goListener2;

    private UnionMemberData info;

    public UnionApplyRender()
    {
        
    }

    protected override void Initialite()
    {
        base.Initialite();

        Transform tran = this.transform;
        cancelBN = ObjectUtil.Find<UIZoomButton>("cancelBN", tran).GetComponent<UIZoomButton>();
        heroImg = ObjectUtil.Find<UISprite>("iconspt/heroImg", tran).GetComponent<UISprite>();
        nameTxt = ObjectUtil.Find<UILabel>("Sprite/nameTxt", tran).GetComponent<UILabel>();
        lvTxt = ObjectUtil.Find<UILabel>("Sprite/lvTxt", tran).GetComponent<UILabel>();
        okBN = ObjectUtil.Find<UIZoomButton>("okBN", tran).GetComponent<UIZoomButton>();
        okBN.text = Localization.Get("unionapplyok");
        cancelBN.text = Localization.Get("unionapplycancel");

        // Both buttons share one handler, which tells them apart by comparing the clicked object.
        this.goListener = UIEventListener.Get(this.cancelBN.gameObject);
        this.goListener.onClick = this.ButtonClickHandler;
        this.goListener2 = UIEventListener.Get(this.okBN.gameObject);
        this.goListener2.onClick = this.ButtonClickHandler;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == this.okBN.gameObject)
        {
            // The request uses the member stored at the last data change.
            new RpcUnioncheck(this.info, 1).GetRequest();
        }
        else if (go == this.cancelBN.gameObject)
        {
            new RpcUnioncheck(this.info, 0).GetRequest();
        }
    }

    protected override void OnDataChange (object data)
    {
        base.OnDataChange(data);
        // Null data leaves both the display and the stored member unchanged.
        if (data == null)
            return;


        info = data as UnionMemberData;
        // Concatenating with string.Empty turns the level into text and a null value into an empty
        // string.
        nameTxt.text = string.Empty + info.userInfo.name;
        lvTxt.text = string.Empty + info.userInfo.level;
        heroImg.spriteName = string.Empty + info.userInfo.imgurl;
	}
}
