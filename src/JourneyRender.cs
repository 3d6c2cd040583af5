/*
 * A list cell for one stage on a stage map. OnDataChange takes a HuarongAwardInfoData and sets the
 * stage icon, a reward box in a closed or opened state, and a bobbing arrow on the stage whose id
 * equals JourneyPanel.instance.currentId. Clicking the stage icon opens EnemyInfoPop; for an unwon
 * stage, confirming there leads through HeroChooseUI to BattleMain.Begin. Clicking a claimable box
 * shakes it and runs awardEffect, which ends in the reward RPC. Pressing and holding the box makes
 * Update redraw a gold tooltip every frame until release.
 */
using System;
using System.Collections;
using UnityEngine;

public class JourneyRender : UITemplate
{
    private UISprite icon;
    private UIZoomButton awardIcon;
    private UISprite openIcon;
    private UISprite arrowSpt;
    private Transform awardSpt;

    private UISprite awardIconv;
    private UISprite openIconv;
    private UIEventListener btnBuyListener;
    private UIEventListener awardListener;

    /// <summary>
    /// Stage record taken from the cell data in OnDataChange; when it is null both box icons are
    /// hidden.
    /// </summary>
    UserHuarongdaoData info;
    bool grayshow;//标记awardIcon是否要设为灰色
    /// <summary>
    /// Resting Y of the arrow, captured when the arrow is placed; Update oscillates around this
    /// value.
    /// </summary>
    float inity;
    /// <summary>
    /// Set by OnTooltip while the box is held; Update redraws the tooltip only while this is true.
    /// </summary>
    bool tooltipshow;
    /// <summary>
    /// Finds the child widgets by path and points the three sprites at the campaign atlas loaded
    /// from Resources. The arrow and both box icons start hidden until OnDataChange decides what to
    /// show.
    /// </summary>
    protected override void Initialite()
    {
        base.Initialite();
        Transform _trans = base.transform;
        openIcon = ObjectUtil.Find<UISprite>("awardSpt/openIcon", _trans).GetComponent<UISprite>();
        arrowSpt = ObjectUtil.Find<UISprite>("arrowSpt", _trans).GetComponent<UISprite>();
        awardSpt = ObjectUtil.Find<Transform>("awardSpt", _trans).GetComponent<Transform>();
        awardIcon = ObjectUtil.Find<UIZoomButton>("awardSpt/awardIcon", _trans).GetComponent<UIZoomButton>();
        icon = ObjectUtil.Find<UISprite>("icon", _trans).GetComponent<UISprite>();

        openIconv = openIcon.GetComponent<UISprite>();
        awardIconv = awardIcon.GetComponent<UISprite>();
        GameObject atl = Resources.Load("atlas/campaignAtlas", typeof(GameObject)) as GameObject;
        UIAtlas _atlas = atl.GetComponent<UIAtlas>();
        openIconv.atlas = _atlas;
        awardIconv.atlas = _atlas;
        icon.atlas = _atlas;

        // The stage icon and the box share ButtonClickHandler, which tells them apart by the
        // clicked GameObject.
        btnBuyListener = UIEventListener.Get(icon.gameObject);
        btnBuyListener.onClick = ButtonClickHandler;


        awardListener = UIEventListener.Get(awardIcon.gameObject);
        awardListener.onClick = ButtonClickHandler;
        awardListener.onPress = PressHandler;
        arrowSpt.gameObject.SetActive(false);
        openIcon.gameObject.SetActive(false);
        awardIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// Locks the UI, waits 0.7 s, then plays the opening particle on the box for 2 s. It waits 0.5
    /// s more, then waits for the reward RPC coroutine to finish.
    /// </summary>
    public IEnumerator awardEffect()
    {
        UIManager.Lock(null);
        yield return new WaitForSeconds(0.7f);
        ParticlesControl effect = Function.showParticle("UI_huarongdaoyemiandakai", awardIcon.gameObject, 1, "UI");
        effect.Play(2f, true);
        yield return new WaitForSeconds(0.5f);

        yield return StartCoroutine(new RpcHuarongdaogetreward(info).execute());
        yield return new WaitForEndOfFrame();
    }
    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == awardIcon.gameObject)//领取第X关奖励
        {//点击领取
            // Only an unclaimed reward (reward 0) on a won stage (isWin 1) opens the box; any
            // other state ignores the click.
            if (info.reward == 0 && info.isWin==1)
            {
                iTween.ShakeRotation(awardIcon.gameObject, new Vector3(0, 0, 45), 1);
                StartCoroutine(awardEffect());
            }
        }
        else
        {
            if (info == null)
            {
                return;
            }
            // Stages past the current one are locked, so clicking their icon opens nothing.
            if (info.id <= JourneyPanel.instance.currentId)
            {
                // An unwon stage gets a popup with a fight callback; a won stage opens with no
                // callback.
                if (info.isWin == 0)
                {
                    UIManager.Open<EnemyInfoPop>()
                        .refresh(info, true, fightpreHandler);
                }
                else
                {
                    UIManager.Open<EnemyInfoPop>()
                        .refresh(info, false, null);

                }
            }
        }
    }

    /// <summary>
    /// Confirming the enemy popup opens hero selection for the TYPE_HUARONGDAO formation, which
    /// then calls fightHandler.
    /// </summary>
    void fightpreHandler(GameObject go, bool confirm)
    {
        if (confirm)
        {
            UIManager.Open<HeroChooseUI>().
                SetPopUI(UserFormationDataBase.TYPE_HUARONGDAO, fightHandler, null);
        }
    }

    void fightHandler(GameObject go, System.Collections.Generic.List<UserHeroData> herolist, bool confirm)
    {
        if (confirm)
        {
            // Started on MainGame.instance, so disabling or destroying this cell does not stop the
            // battle coroutine.
            MainGame.instance.StartCoroutine(BattleMain.Begin(
                UserFormationDataBase.TYPE_HUARONGDAO, info, 0f));
        }
    }

    protected void PressHandler(GameObject go, bool v)
    {
        OnTooltip(v);
    }
    protected override void OnDataChange(object pro)
    {
        base.OnDataChange(data);
        HuarongAwardInfoData dat = data as HuarongAwardInfoData;
        if (dat != null)
        {
            int boxId = dat.getBoxId();
            icon.spriteName = dat.icon;
            // Sprite names are built as the box prefix, the box id and a suffix; "_c" is the
            // opened box.
            openIconv.spriteName = dat.getBoxPrestr() + boxId + "_c";
            icon.MakePixelPerfect();
            info = dat.getdataInfo();
            arrowSpt.gameObject.SetActive(dat.id == JourneyPanel.instance.currentId);
            if (dat.id == JourneyPanel.instance.currentId)
            {
                // On the current stage, before it is won the arrow sits at (0, 60); once it is won
                // the arrow sits 30 units above the box.
                arrowSpt.transform.localPosition = info.isWin != 1
                    ? new Vector3(0, 60, 0)
                    : new Vector3(awardSpt.transform.localPosition.x, awardSpt.transform.localPosition.y + 30, 0);
                inity = arrowSpt.transform.localPosition.y;
            }

            // Stages beyond the current one are drawn grayed.
            Function.SetGray(icon.gameObject, dat.id > JourneyPanel.instance.currentId);
            if (info != null)
            {
                // The opened box shows when the reward is claimed (1) on a won stage; otherwise
                // the closed box shows.
                bool show = info.reward == 1 && info.isWin == 1;
                openIcon.gameObject.SetActive(show);
                awardIcon.gameObject.SetActive(!openIcon.gameObject.activeSelf);
                // A closed box on an unwon stage uses the "_a" sprite and is grayed; otherwise it
                // uses "_b".
                bool graysho = info.isWin == 0 && awardIcon.gameObject.activeSelf;
                awardIconv.spriteName = graysho ? dat.getBoxPrestr() + boxId + "_a" :
                    dat.getBoxPrestr() + boxId + "_b";
                // SetGray is only called when the state flips; grayshow keeps the last applied
                // value and starts false.
                if (grayshow != graysho)
                {
                    grayshow = graysho;
                    Function.SetGray(awardIcon.gameObject, grayshow);
                }

            }
            else
            {
                openIcon.gameObject.SetActive(false);
                awardIcon.gameObject.SetActive(false);
            }
            // Sizes the sprites to their source pixels first, then enlarges both to 1.3 times.
            openIconv.MakePixelPerfect();
            awardIconv.MakePixelPerfect();
            openIconv.transform.localScale = Vector3.one * 1.3f;
            awardIconv.transform.localScale = Vector3.one * 1.3f;
        }
    }

    /// <summary>
    /// Drops the widget and listener references before the base cleanup.
    /// </summary>
    protected override void OnCellDestroyed()
    {
        icon = null;
        awardIconv = null;
        awardIcon = null;
        openIconv = null;
        openIcon = null;
        awardSpt = null;
        btnBuyListener = null;
        awardListener = null;

        base.OnCellDestroyed();
    }

    void Update()
    {

        if (tooltipshow)
        {
            UITooltip.MInstance = JourneyPanel.instance.tooltip;
            VipInfoData cvip = Profile.Instance.user.getVip();
            // Shows goldNum plus goldNum times the VIP huarongGain, rounded to a whole number away
            // from zero. For example, 100 and 0.125 give 100 + 12.5, which rounds to 113.
            UITooltip.Show(String.Format(Localization.Get("journeytooltip"), info.goldNum + Math.Round(info.goldNum * cvip.huarongGain,0/*小数点后保留位数*/,MidpointRounding.AwayFromZero) ));
        }
        if (arrowSpt.gameObject.activeSelf)
        {
            // Bobs the arrow ±6 units around inity; sin(3t) gives a period of about 2.1 s.
            Function.SetLocalPostionY(arrowSpt.transform, inity + 6 * Mathf.Sin(Time.time * 3));
        }
    }

    /// <summary>
    /// Turns the tooltip on only while the box is pressed and the reward is unclaimed on an unwon
    /// stage. A release or any other state clears the flag and hides the tooltip by passing null.
    /// </summary>
    void OnTooltip(bool show)
    {
        if (show && info.reward == 0 && info.isWin == 0)
        {
            tooltipshow = true;
        }
        else
        {
            tooltipshow = false;
            UITooltip.Show(null);
        }
    }
}
