/*
 * A list cell for one entry in the chaos guild battle shows a player's name, level and icon, plus
 * up to two blood marks for their remaining health. OnDataChange stores the UnionGvgData and picks
 * the display from the union's current step. ButtonClickHandler later uses that same stored entry
 * to choose between showing the entry's info, showing a tip, or opening hero selection for an
 * attack. The attack request is sent only after the hero chooser calls back with confirm set.
 */
using UnityEngine;

public class ChaosgvgFightRender : UIZoomButton
{
    private UILabel nameTxt;
    private UILabel lvTxt;
    private UISprite blood1;
    private UISprite blood2;
    private UISprite failSpt;
    private UIZoomButton infoBN;
    private Transform infoSpt;
    public UISprite iconImg;

    private UnionGvgData pro;

    private UIEventListener btnListener2;
    private UIEventListener btnListener;


    public ChaosgvgFightRender()
    {
    }

    protected override void Initialite()
    {
        base.Initialite();

        Transform tran = this.transform;
        blood1 = ObjectUtil.Find<UISprite>("blood1", tran).GetComponent<UISprite>();
        blood2 = ObjectUtil.Find<UISprite>("blood2", tran).GetComponent<UISprite>();
        failSpt = ObjectUtil.Find<UISprite>("failSpt", tran).GetComponent<UISprite>();
        infoBN = ObjectUtil.Find<UIZoomButton>("infoBN", tran).GetComponent<UIZoomButton>();
        infoSpt = ObjectUtil.Find<Transform>("infoSpt", tran).GetComponent<Transform>();
        nameTxt = ObjectUtil.Find<UILabel>("infoSpt/nameTxt", tran).GetComponent<UILabel>();
        iconImg = ObjectUtil.Find<UISprite>("infoSpt/heroIcon/iconImg", tran).GetComponent<UISprite>();
        lvTxt = ObjectUtil.Find<UILabel>("infoSpt/lvTxt", tran).GetComponent<UILabel>();

        // Both the whole cell and the info button go to the same handler, so the handler tells the
        // cases apart by whether infoBN is active, not by which object was clicked.
        this.btnListener = UIEventListener.Get(this.gameObject);
        this.btnListener.onClick = this.ButtonClickHandler;
        this.btnListener2 = UIEventListener.Get(infoBN.gameObject);
        this.btnListener2.onClick = this.ButtonClickHandler;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);


        // OnDataChange makes infoBN active only in step 3, so during that step any click just
        // opens the entry's info popup.
        if(infoBN.gameObject.activeSelf)
        {
            UIManager.Open<EnemyInfoPop>().refresh(this.pro, false);
            return;
        }

        // The checks run in this order: no battle info of our own, an entry from our own union, a
        // defeated target, no attacks left. Hero choice opens only when all of them pass.
        UnionGvgData curinfo = Profile.Instance.userUnion.getChaosgvgInfo();
        if (curinfo == null)
        {
            UIManager.Open<PopUpUI>().SetPopUI(Localization.Get("choasfightlimit2"));
            return;
        }

        // An entry from the player's own union opens the info popup instead of an attack.
        if (pro.unionId == Profile.Instance.user.unionId)
        {
            UIManager.Open<EnemyInfoPop>().refresh(pro, false);
            return;
        }

        if (pro.hp <= 0)
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("choasfightlimit"));
            return;
        }

        if (curinfo.fightTimes <= 0)
        {
            UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("arenacdlimit2"));
            return;
        }

        UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_GVG_ATTACK, fightHandler);
    }

    private void fightHandler(GameObject go, System.Collections.Generic.List<UserHeroData> herolist, bool confirm)
    {
        if (confirm)
        {
            // The request is built from the entry stored at the last data change, not from the
            // hero list passed in.
            new RpcUniongvgfightbegin(pro).GetRequest();
        }
    }

    protected override void OnDataChange (object data)
    {		
        base.OnDataChange(data);

        this.pro = data as UnionGvgData;
        if (pro != null)
        {
            int step = Profile.Instance.userUnion.getStep();

            // If userInfo is null, the name, level and icon keep whatever a previous entry put
            // there, because cells are reused.
            if (pro.userInfo != null)
            {
                nameTxt.text = pro.userInfo.name;
                lvTxt.text = pro.userInfo.level + "";
                iconImg.spriteName = pro.userInfo.imgurl;
            }

            // In step 3 the health and defeat marks are hidden and only the info button shows.
            if (step == 3)
            {
                blood1.gameObject.SetActive(false);
                blood2.gameObject.SetActive(false);
                infoBN.gameObject.SetActive(true);
                failSpt.gameObject.SetActive(false);
            }
            else
            {
                // Health maps to marks: hp 2 or more shows both blood marks, and hp 1 shows only
                // blood1. At hp 0 or below, neither shows, the fail mark appears and the info area
                // is darkened.
                blood1.gameObject.SetActive(pro.hp >= 1);
                blood2.gameObject.SetActive(pro.hp >= 2);
                infoBN.gameObject.SetActive(false);
                failSpt.gameObject.SetActive(pro.hp <= 0);
                Function.SetDarkAll(infoSpt.gameObject, pro.hp <= 0); 
            }



        }
	}

    protected override void OnCellDestroyed()
    {
        this.blood1 = null;
        this.blood2 = null;
        this.failSpt = null;
        this.infoBN = null;
        this.infoSpt = null;
        this.nameTxt = null;
        this.iconImg = null;
        this.lvTxt = null;
        base.OnCellDestroyed();
    }
}
