/// <summary>
/// Function    : 军团战Apply。
/// </summary>
using UnityEngine;

/// <summary>
/// Row for one applicant of a union reward, showing portrait, name and rank.
/// </summary>
public class UnionWarApplyRender : UITemplate
{
    private UISprite heroImg;
    private UILabel rankTxt;
    private UILabel nameTxt;

    protected override void Initialite()
    {
        base.Initialite();

        Transform root = base.transform;

        heroImg = ObjectUtil.Find<UISprite>("Sprite/heroImg", root).GetComponent<UISprite>();
        rankTxt = ObjectUtil.Find<UILabel>("rankTxt", root).GetComponent<UILabel>();
        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", root).GetComponent<UILabel>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        UnionEquipApplyData info = data as UnionEquipApplyData;
        // Null or mismatched data leaves the row untouched; portrait and name also need user info,
        // while the rank comes from getRank either way.
        if (info != null)
        {
            if (info.userInfo != null)
            {        
                heroImg.spriteName = info.userInfo.imgurl+string.Empty;
                nameTxt.text = info.userInfo.name;
            }
            rankTxt.text = string.Empty + info.getRank();

        }
    }
}
