/*
 * Right-side button bar of the main screen. Begin reuses a given bar or creates one from the
 * UI/RightBar prefab under a parent. Initialite finds the buttons under RightContainer/TweenSpt,
 * wires their clicks to ButtonClickHandler and hides the three badges. refreshFlag decides the
 * hero, task and activity badges and animates any that turn on. LateUpdate reruns it when the
 * server hour changes, or when skill points exist while the hero badge is hidden.
 */
using UnityEngine;

public class RightBar : UITemplate
{
    public UIZoomButton btnAtctivity;
    private UIEventListener btnAtctivityListener;
    public UIZoomButton btnBag;
    private UIEventListener btnBagListener;
    public UIZoomButton btnHero;
    private UIEventListener btnHeroListener;
    public UIZoomButton btnSyn;
    private UIEventListener btnSynListener;
    public UIZoomButton btnTask;
    private UIEventListener btnTaskListener;
    public UIZoomButton btnGoogle;
    private UIEventListener btnGoogleListener;

    private UISprite flagIcon5;
    private UISprite rightSpt1;
    private UISprite rightSpt2;
    private UISprite flagIcon4;
    private UISprite flagIcon1;

    /// <summary>
    /// Last clicked button; closeBefore compares each new click against it.
    /// </summary>
    private GameObject prego;
    /// <summary>
    /// True when any of the three badges is on after refreshFlag.
    /// </summary>
    public bool showFlag = false;

    #region custom


    private int nowhour;
    /// <summary>
    /// Starts at -1 so the first LateUpdate always refreshes.
    /// </summary>
    private int prehour = -1;

    #endregion

    /// <summary>
    /// A non-null target is returned as it is; otherwise a new bar is made active and added as a
    /// child of pos.
    /// </summary>
    public static RightBar Begin(Transform pos, RightBar target)
    {
        RightBar rightBar = target;

        if (rightBar == null)
        {
            rightBar = Util.CreateInstance<RightBar>("UI/RightBar");
            rightBar.gameObject.SetActive(true);
            Util.AddChild(pos, rightBar.transform);
        }

        return rightBar;
    }

    protected override void Initialite()
    {
        base.Initialite();

        string path = @"RightContainer/TweenSpt/";
        btnAtctivity = ObjectUtil.Find<UIZoomButton>(path + "BtnAtctivity", transform);

        // Each button is optional: a missing one stays null and gets no listener.
        if (btnAtctivity != null)
        {
            ObjectUtil.Find<UISprite>("Fore", btnAtctivity.transform).MakePixelPerfect();
            btnAtctivityListener = UIEventListener.Get(btnAtctivity.gameObject);
            btnAtctivityListener.onClick = ButtonClickHandler;

        }

        btnBag = ObjectUtil.Find<UIZoomButton>(path + "BtnBag", transform);

        if (btnBag != null)
        {
            ObjectUtil.Find<UISprite>("Fore", btnBag.transform).MakePixelPerfect();
            btnBagListener = UIEventListener.Get(btnBag.gameObject);
            btnBagListener.onClick = ButtonClickHandler;
        }

        btnHero = ObjectUtil.Find<UIZoomButton>(path + "BtnHero", transform);

        if (btnHero != null)
        {
            ObjectUtil.Find<UISprite>("Fore", btnHero.transform).MakePixelPerfect();
            btnHeroListener = UIEventListener.Get(btnHero.gameObject);
            btnHeroListener.onClick = ButtonClickHandler;
        }

        btnSyn = ObjectUtil.Find<UIZoomButton>(path + "BtnSyn", transform);

        if (btnSyn != null)
        {
            ObjectUtil.Find<UISprite>("Fore", btnSyn.transform).MakePixelPerfect();
            btnSynListener = UIEventListener.Get(btnSyn.gameObject);
            btnSynListener.onClick = ButtonClickHandler;
        }

        btnTask = ObjectUtil.Find<UIZoomButton>(path + "BtnTask", transform);

        if (btnTask != null)
        {
            ObjectUtil.Find<UISprite>("Fore", btnTask.transform).MakePixelPerfect();
            btnTaskListener = UIEventListener.Get(btnTask.gameObject);
            btnTaskListener.onClick = ButtonClickHandler;
        }


        btnGoogle = ObjectUtil.Find<UIZoomButton>(path + "googleplay", transform);

        // btnGoogle is only activated and wired for the TaiWan language; otherwise its prefab
        // state is kept.
        if (btnGoogle != null && MainGame.instance.LanguageType == (int)Localization.Language.TaiWan)
        {
            btnGoogle.gameObject.SetActive(true);
            btnGoogleListener = UIEventListener.Get(btnGoogle.gameObject);
            btnGoogleListener.onClick = ButtonClickHandler;
        }

        flagIcon5 = ObjectUtil.Find<UISprite>(path + "flagIcon5", transform);
        rightSpt1 = ObjectUtil.Find<UISprite>(path + "rightSpt1", transform);
        rightSpt2 = ObjectUtil.Find<UISprite>(path + "rightSpt2", transform);
        flagIcon4 = ObjectUtil.Find<UISprite>(path + "flagIcon4", transform);
        flagIcon1 = ObjectUtil.Find<UISprite>(path + "flagIcon1", transform);

        // Badges start hidden, so showFlagTween sees a change and plays its pop-in when one first
        // turns on.
        flagIcon1.gameObject.SetActive(false);
        flagIcon4.gameObject.SetActive(false);
        flagIcon5.gameObject.SetActive(false);

        var s = rightSpt1;
        // Both side sprites take half of UIManager.mainheight.
        int height = UIManager.mainheight / 2;
        rightSpt2.height = height;
        s.height = height;
    }

    void LateUpdate()
    {
        nowhour = TimeUtil.ServerDate.Hour;

        if (prehour != nowhour)
        {
            prehour = nowhour;
            this.refreshFlag();
        }
        // Runs refreshFlag every frame while the hero badge is hidden and the player has skill
        // points, until some hero qualifies.
        if (!flagIcon1.gameObject.activeSelf && Profile.Instance.user.GetCurSkillPoint() > 0)
        {
            this.refreshFlag();
        }
    }

    /// <summary>
    /// Closes back to main only when a different button was clicked last time.
    /// </summary>
    private void closeBefore(GameObject go)
    {
        if (go != prego)
        {
            UIManager.CloseToMain();
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        // Task and activity buttons share TaskPopup, which is told the tab through flagType 1 or
        // 0, and neither calls closeBefore.
        if (go == btnTask.gameObject)
        {
            TaskPopup.flagType = 1;
            UIManager.Open<TaskPopup>();
        }

        else if (go == btnAtctivity.gameObject)
        {
            TaskPopup.flagType = 0;
            UIManager.Open<TaskPopup>();
        }
        else if (go == btnBag.gameObject)
        {
            closeBefore(go);
            UIManager.Open<PackageUI>();
        }

        else if (go == btnHero.gameObject)
        {
            closeBefore(go);
            UIManager.Open<HeroInfoPanel>();
        }

        else if (go == btnSyn.gameObject)
        {
            closeBefore(go);
            UIManager.Open<ChipSynthesisPanel>();
        }
        else if (go == btnGoogle.gameObject)
        {
            SDK.TryShowAchievements();
        }

        prego = go;
    }

    /// <summary>
    /// heroFlag is set by any hero that can be upgraded or any hero that can be exchanged.
    /// </summary>
    public void refreshFlag(bool taskFlag = false, bool activityFlag = false)
    {
        bool heroFlag = false;

        // Stops at the first owned hero that can star up, level a skill, show wear or rank up. The
        // exchange scan over every static hero runs only when no owned hero qualified.
        for (int i = 0; i < Profile.Instance.userHero.Count; i++)
        {
            UserHeroData user = Profile.Instance.userHero[i];

            if (user.canStarup() || user.canSkillLvup() || user.canShowWear() || user.canRankup())
            {
                heroFlag = true;
                break;
            }
            else if (heroFlag)
            {
                break;
            }
        }

        if (!heroFlag)
        {
            foreach (HeroInfoData hid in StaticData.Instance.heroDictionary.Values)
            {
                if (hid != null && hid.canExchangeHero())
                {
                    heroFlag = true;
                    break;
                }
            }
        }

        // If either task flag is passed in as true, the task scan is skipped and the other flag
        // stays false. taskType 0 sets activityFlag; any other type sets taskFlag.
        if (!taskFlag && !activityFlag)
        {
            foreach (UserTaskData ud in Profile.Instance.userTask)
            {
                if (ud.checkFinish())
                {
                    if (ud.taskType == 0)
                    {
                        activityFlag = true;
                    }
                    else
                    {
                        taskFlag = true;
                    }
                }
            }


        }

        // flagIcon5 marks activities, flagIcon1 heroes and flagIcon4 tasks.
        showFlagTween(flagIcon5.gameObject, activityFlag);
        showFlagTween(flagIcon1.gameObject, heroFlag);
        showFlagTween(flagIcon4.gameObject, taskFlag);

        showFlag = heroFlag || taskFlag || activityFlag;
    }

    /// <summary>
    /// Scale is reset to one on every call. Only a change from hidden to shown plays ScaleFrom,
    /// which grows the badge from zero after 0.8 s over 0.5 s with an elastic ease.
    /// </summary>
    private void showFlagTween(GameObject gameObj, bool show)
    {
        bool value = gameObj.gameObject.activeSelf;
        gameObj.gameObject.SetActive(show);
        gameObj.transform.localScale = Vector3.one;

        if (show && (value != show))
        {
            iTween.ScaleFrom(gameObj, iTween.Hash("delay", 0.8f, "scale", Vector3.one * 0f, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        }

    }

    /// <summary>
    /// Only drops references to found objects; listeners set in Initialite are left on the buttons.
    /// </summary>
    protected override void Terminate()
    {
        btnBag = null;
        btnHero = null;
        btnSyn = null;
        btnTask = null;
        flagIcon5 = null;
        rightSpt1 = null;
        rightSpt2 = null;
        flagIcon4 = null;
        flagIcon1 = null;
        prego = null;
        btnGoogle = null;
    }
}
