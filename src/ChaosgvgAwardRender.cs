/*
 * Shows one fight record as two sides, each with icon, name and level, and win marker, plus a
 * button that asks for the fight's report. Initialite finds the child widgets by path and binds
 * the button, OnDataChange fills them from the record and keeps it in pro, and a click uses that
 * stored record.
 */
using UnityEngine;

public class ChaosgvgAwardRender : UITemplate
{
    private UISprite winSpt1;
    private UISprite iconImg1;
    private UILabel nameTxt1;

    private UISprite winSpt2;
    private UISprite iconImg2;
    private UILabel nameTxt2;

    private UIZoomButton seeBN;

    private UnionGvgFightData pro;

    private UIEventListener btnListener;

    protected override void Initialite()
    {
        base.Initialite();

        Transform t = transform;
        // Paths are relative to this template's transform and must match the child hierarchy.
        winSpt1 = ObjectUtil.Find<UISprite>("left/winSpt1", t).GetComponent<UISprite>();
        iconImg1 = ObjectUtil.Find<UISprite>("left/heroIcon/iconImg1", t).GetComponent<UISprite>();
        nameTxt1 = ObjectUtil.Find<UILabel>("left/nameTxt1", t).GetComponent<UILabel>();

        winSpt2 = ObjectUtil.Find<UISprite>("right/winSpt2", t).GetComponent<UISprite>();
        iconImg2 = ObjectUtil.Find<UISprite>("right/heroIcon/iconImg2", t).GetComponent<UISprite>();
        nameTxt2 = ObjectUtil.Find<UILabel>("right/nameTxt2", t).GetComponent<UILabel>();

        seeBN = ObjectUtil.Find<UIZoomButton>("seeBN", t).GetComponent<UIZoomButton>();
        seeBN.text = Localization.Get("arenarecortbn");
        btnListener = UIEventListener.Get(seeBN.gameObject);
        btnListener.onClick = ButtonClickHandler;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == seeBN.gameObject)
        {
            // pro is set only by OnDataChange, so a click uses the last bound record.
            new RpcUsergetreport(pro.reportId + string.Empty).GetRequest();
        }
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        // Data of another type leaves pro null and the widgets unchanged.
        pro = data as UnionGvgFightData;
        if (pro != null)
        {
            // If either side is missing, the widgets keep the previous record's values.
            if (pro.userInfo == null || pro.vsUserInfo == null) return;
            //左
            iconImg1.spriteName = pro.userInfo.imgurl;
            // A name "A" at level 12 shows as "A  Lv.12".
            nameTxt1.text = pro.userInfo.name + "  Lv." + pro.userInfo.level;
            //右
            iconImg2.spriteName = pro.vsUserInfo.imgurl;
            nameTxt2.text = pro.vsUserInfo.name + "  Lv." + pro.vsUserInfo.level;
            //标记输赢
            winSpt1.gameObject.SetActive(pro.winUser == pro.userInfo.userId);
            winSpt2.gameObject.SetActive(pro.winUser == pro.vsUserInfo.userId);
        }
    }
}
