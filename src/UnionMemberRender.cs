/// <summary>
/// Function    : 军团成员Cell
/// </summary>
using UnityEngine;

/// <summary>
/// One row of the member list; UnionMemberPanel names this renderer and each UnionMemberData
/// arrives through OnDataChange.
/// </summary>
public class UnionMemberRender : UITemplate
{
    private   UILabel nameTxt;
    private   UILabel positionTxt;
    private   UIZoomButton detailBN;
    private   UISprite heroImg;
    private   UILabel lvTxt;
    private   UIEventListener goListener;
    /// <summary>
    /// Member bound to this row, handed to the position popup when the detail button is clicked.
    /// </summary>
    private UnionMemberData info;

    protected override void Initialite()
    {
        base.Initialite();

        Transform root = base.transform;

        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", root).GetComponent<UILabel>();
        positionTxt = ObjectUtil.Find<UILabel>("positionTxt", root).GetComponent<UILabel>();
        detailBN = ObjectUtil.Find<UIZoomButton>("detailBN", root).GetComponent<UIZoomButton>();
        heroImg = ObjectUtil.Find<UISprite>("iconspt/heroImg", root).GetComponent<UISprite>();
        lvTxt = ObjectUtil.Find<UILabel>("lvTxt", root).GetComponent<UILabel>();
        detailBN.text = Localization.Get("uniondescbn");

        goListener = UIEventListener.Get(detailBN.gameObject);
        // Clicks on the detail button open the position popup for this row's member.
        goListener.onClick = ButtonClickHandler;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        UIManager.Open<UnionPositionPopup>().refresh(info);
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        if (data == null) return;

        info = data as UnionMemberData;

        // Name, level and portrait change only when user info is present; otherwise the row keeps
        // its earlier values.
        if (info.userInfo != null)
        {
            nameTxt.text = string.Empty + info.userInfo.name;
            lvTxt.text = string.Empty + info.userInfo.level;
            heroImg.spriteName = string.Empty + info.userInfo.imgurl;
        }

        // Only titles numerically below TITLE_MEMEMBER get a label, localized from the title
        // number; plain members show nothing.
        positionTxt.text = info.title < UserUnionData.TITLE_MEMEMBER ? Localization.Get("uniontitle" + info.title) : string.Empty;

        // The manage button shows only to managers, and only on members whose title value is
        // greater than the viewer's.
        detailBN.gameObject.SetActive(Profile.Instance.userUnion.isManager() && info.title > Profile.Instance.userUnion.curuserInfo.title);
    }
}
