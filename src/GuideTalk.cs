/*
 * Shows one guide-step dialog over the UI and turns the player's tap into the next guide step. The
 * static open call creates or reuses the single instance and reads the current step from the
 * profile. It then fills the text, the 2D portrait or 3D model, the speaker name and the layout,
 * and either lifts a target object above the mask or makes the mask clickable. A tap on the target
 * runs Finish, a tap on the mask runs ButtonClickHandler, and a delayed close can do the same;
 * each sets isOpen false before starting the next guide or aborting it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuideTalk : BaseGuideTalk,INotHideMain
{
    //引导变化目标对象的原始信息
    public Transform oldParent;
    /// <summary>
    /// Object handed to upTarget; Finish is attached to its click.
    /// </summary>
    public GameObject activeObject;
    /// <summary>
    /// Listener on the mask, taken in Initialite. Its onClick is set to ButtonClickHandler when a
    /// mask tap should close the dialog, and cleared of it for forced steps.
    /// </summary>
    public UIEventListener maskListener;

    /// <summary>
    /// Current guide step, loaded in open from the profile; open returns early when it is null, so
    /// the other methods read it without checks.
    /// </summary>
    public GuideData talkData;

    /// <summary>
    /// The one live dialog; set in Initialite and cleared in Terminate or when open finds no guide
    /// data.
    /// </summary>
    public static GuideTalk instance;

    bool _open;
    /// <summary>
    /// Raised on every open; delayCloseThis compares a saved copy to tell whether a later open
    /// replaced the one that scheduled it.
    /// </summary>
    int openCount;
    /// <summary>
    /// Besides 1, the value 2 makes open move the dialog to the UIForward layer.
    /// </summary>
    public int openType;                                                //0,表示不需要打开其他界面，1.打开主城或其他界面
    /// <summary>
    /// Seconds Finish waits, with UI input locked, before starting the next guide; 0 starts it at
    /// once.
    /// </summary>
    public float delayNext;
    public bool isRightAnchor;
    /// <summary>
    /// Forced steps leave the mask without a close handler in upTarget, and closing starts the next
    /// guide; non-forced closing aborts the guide.
    /// </summary>
    public bool isForce;
    /// <summary>
    /// Target passed to open; ButtonClickHandler and QuitGuide return it to its parent through
    /// downTarget.
    /// </summary>
    public GameObject activeGo;

    #region
    /// <summary>
    /// True stops actors only while a fight UI exists, but false always restarts them. Both paths
    /// then toggle main-screen and building clicks, so every open needs a matching close to give
    /// input back.
    /// </summary>
    public bool isOpen
    {
        get
        {
            return _open;
        }
        set
        {
            _open = value;
            if (_open)
            {
                if (fightUI.instance != null)
                {
                    UIEventCenter.DispatchEvent("actors_stop", null);
                }
                gameObject.SetActive(true);
            }
            else
            {
                UIEventCenter.DispatchEvent("actors_start", null);
                gameObject.SetActive(false);
            }
            MaskUIEvent(_open);
        }
    }
    #endregion

    public List<Vector3> positionList = new List<Vector3>();
    /// <summary>
    /// Base local position of textContainer, saved in Initialite so extraPosition offsets from the
    /// same point on every open instead of adding to the last shift.
    /// </summary>
    public Vector3 textPosition;

    #region  ******************UNITY_METHOD
    //界面加载处理不要依赖界面打开，因为打开界面不一定会有延迟的
    protected override void Initialite()
    {
        base.Initialite();
        instance = this;
        // Setup stays here rather than in open, because the dialog may be shown without any open
        // delay.
        maskListener = UIEventListener.Get(mask.gameObject);
        Util.setTextureAlpha(npc, "gvghero");
        positionList.Add(new Vector3(0.93843746f,-0.4840625f));
        positionList.Add(new Vector3(-0.036625f,-0.41437504f));
        textPosition = textContainer.transform.localPosition;
        clickLabel1.text = Localization.Get("clickContinue");
    }

    /// <summary>
    /// GetComponentsInChildren with true also reaches inactive children. Turning the object off and
    /// on fires OnDisable and OnEnable on its components so they pick up the change.
    /// </summary>
    public void SetLayerRecursively(GameObject go, int layer)
    {
        if (go == null) return;

        foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
        {
            trans.gameObject.layer = layer;
        }
        go.SetActive(false);
        go.SetActive(true);
    }
    /// <summary>
    /// The root widget gets depth. When onlyMainObject is false, every widget in the hierarchy,
    /// root included and in traversal order, gets depth + 10 counting down by one. With 900 and
    /// three widgets, the root ends at 910, then 909 and 908, so the first assignment is
    /// overwritten.
    /// </summary>
    public void SetDepthrRecursively(GameObject go, int depth,bool onlyMainObject = true)
    {
        if (go == null) return;

        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.depth = depth;
        }

        if (!onlyMainObject)
        {
            int depthTu = depth + 10;
            foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
            {
                UIWidget widgeTtu = trans.gameObject.GetComponent<UIWidget>();
                if (widgeTtu != null)
                {
                    widgeTtu.depth = depthTu;
                    depthTu--;
                }
            }
        }
        go.SetActive(false);
        go.SetActive(true);
    }

    /// <summary>
    /// Chooses between the 2D npc texture and the heroRender model. Type 1 means the npc key is in
    /// the director's HitDict or is jinfenghuang. Type 1 puts the model at x 416, turned 180°,
    /// pushed right by half its collider width; type 0 puts it at -416, pushed left. With a
    /// collider 2 wide the shift is -1.3 or +1.3; for jinfenghuang it is 1 - 2 = -1, with y also
    /// lowered by 1.
    /// </summary>
    public void refreshNpc()
    {
        print("refreshNpc   +================");
        Util.setTextureAlpha(npc, "gvghero");
        int type = 0;
        string data = string.Empty;
        GuideDirector guidedirector = GuideDirector.instace;
        if (guidedirector != null)
        {
            // The null test comes first because Dictionary.ContainsKey throws on a null key.
            if (talkData.npc != null && guidedirector.HitDict.ContainsKey(talkData.npc))
            {
                type = 1;
            }
        }
        if (talkData.npc == "jinfenghuang")
        {
            type = 1;
        }
        #region NPC&HERO_图片与模型加载
        if (talkData.npc == null || talkData.npc == string.Empty)
        {
            npc.gameObject.SetActive(true);
            heroRender.gameObject.SetActive(false);
        }
        else
        {
            panelContainer.gameObject.layer = LayerMask.NameToLayer("UIForward");
            npc.gameObject.SetActive(false);
            heroRender.gameObject.SetActive(true);

            // zhugong and genban are looked up in the profile; any other key is used directly as
            // the model data. A value of none skips the model.
            if (talkData.npc == "zhugong")
            {
                data = Profile.Instance.zhugong;
            }
            else if (talkData.npc == "genban")
            {
                data = Profile.Instance.genban;
            }
            else
            {
                data = talkData.npc;
            }
            print("heroDataString  " + data);
            if (type == 0)
            {
                if (data != "none")
                {
                    Function.SetLocalPostionX(heroRender.transform, -416 );
                    heroRender.data = data;

                    BoxCollider boxCollider = heroRender.model.GetComponent<BoxCollider>();
                    //超出屏幕一半多点
                    heroRender.model.transform.localPosition = heroRender.model.transform.localPosition + new Vector3(-boxCollider.size.x / 2 - .3f, 0, 0);
                    heroRender.model.SetActive(true);
                }
                
            }
            else
            {
                if (data != "none")
                {
                    Function.SetLocalPostionX(heroRender.transform, 416);
                    heroRender.data = data;
                    if (talkData.npc == "jinfenghuang")
                    {
                        heroRender.model.transform.localScale = heroRender.model.transform.localScale *0.6f;
                    }
                    else
                    {
                        heroRender.model.transform.localScale = heroRender.model.transform.localScale * 1f;
                    }
                    
                    BoxCollider boxCollider = heroRender.model.GetComponent<BoxCollider>();

                    heroRender.model.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
                    //超出屏幕一半多点
                    if (talkData.npc == "jinfenghuang")
                    {
                        heroRender.model.transform.localPosition = heroRender.model.transform.localPosition + new Vector3(boxCollider.size.x / 2 - 2, -1, 0);
                    }
                    else
                    {
                        heroRender.model.transform.localPosition = heroRender.model.transform.localPosition + new Vector3(boxCollider.size.x / 2 + .3f, 0, 0);
                    } 

                    heroRender.model.SetActive(true);
                    
                }
            }
            // Runs after the branches above, so for none it overrides their visibility and shows
            // only the plain text box.
            if (talkData.npc == "none")
            {
                textContainer.gameObject.layer = LayerMask.NameToLayer("UIForward");
                npc.gameObject.SetActive(false);
                heroRender.gameObject.SetActive(false);
                panelContainer.gameObject.SetActive(false);
                textContainer.gameObject.SetActive(true);
            }
            // For these steps under LanguageType 2, the 2D portrait is shown again next to the
            // model.
            if (talkData.id == 1102||talkData.id == 1105|| talkData.id == 1106 || talkData.id == 1109)
            {
                if (MainGame.instance.LanguageType == 2)
                {
                    npc.gameObject.SetActive(true);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Background is the label size plus padding; a 400×60 label gives a 490×160 background.
    /// </summary>
    void refreshTipsWidth()
    {
        tipBg2.width = talkLabel2.width + 90;
        tipBg2.height = talkLabel2.height + 100;
    }
    #endregion
    #region  ******************OUT_METHOD
    //如果没有固定gameobject,调用 这个方法，需要手动指定打开面板
    public static void open(GuideData gd = null, GameObject go = null, int openType = 0, bool isBringToTop = false, float delayNext = 0, bool isRightAnchor = false, float delayClose = 0, bool isForce = true)
    {
        if (!Profile.Instance.userExtend.isInGuide())
        {
            if (isForce)
            {
                return;
            }
        }
        if (instance == null)
        {
            UIManager.Open<GuideTalk>();
        }
        print("guidetalk_open");
        if (openType == 2)
        {
            NGUITools.SetLayer(instance.gameObject, LayerMask.NameToLayer("UIForward"));
        }
        instance.isOpen = true;
        instance.openCount++;

        // The step text comes from the profile's current guide data.
        instance.talkData = Profile.Instance.userExtend.GetCurrentGuideData();
        instance.depth = 1201;
        instance.openType = openType;
        instance.delayNext = delayNext;
        instance.isRightAnchor = isRightAnchor;
        instance.isForce = isForce;

        instance.activeGo = go;
        if (isBringToTop)
        {
            UIManager.BringToTop<GuideTalk>();
        }
        // With no step to show, setting isOpen false re-enables input before the panel is closed
        // and instance cleared.
        if (instance.talkData == null)
        {
            instance.isOpen = false;
            UIManager.Close(instance);
            instance = null;
            return;
        }
        // refreshTalk picks the containers first, so refreshNpc can override them for none before
        // the name is filled.
        instance.refreshTalk();
        instance.refreshNpc();
        instance.refreshName();

        // The pointer is shown only when there is an object to point at.
        instance.target.gameObject.SetActive(go != null);
        if (go != null)
        {
            instance.upTarget(go, isForce);
        }
        else
        {
            instance.addMaskClick();
        }
        // Half-dark mask by default; positionArrow drops it to 0.01 for openType 1.
        UISprite sprite = instance.mask.GetComponent<UISprite>();
        sprite.alpha = 0.5f;
        if (openType == 1)
        {
            instance.positionArrow();
        }
        // Runs last so its per-step layout wins over the refresh calls.
        instance.extraPosition();
        if (delayClose > 0)
        {
            // Started on CoroutineUtil because setting isOpen false deactivates this object, which
            // would stop a coroutine running on it.
            CoroutineUtil.Instance.StartCoroutine(instance.delayCloseThis(delayClose));
        }
    }

    /// <summary>
    /// When it does run, it clears the model, plays the director's skill and starts the next guide.
    /// It skips OpenUI and downTarget, unlike a mask tap.
    /// </summary>
    IEnumerator delayCloseThis(float delayClose)
    {
        int count = openCount;
        yield return new WaitForSeconds(delayClose);
        // Runs after the delay only if the dialog is still open from the same open call; a tap on
        // the mask or the target sets isOpen to false first, so the guide is never advanced twice.
        if (!isOpen || count != openCount) yield break;//判断是否是角色主动点击关闭，主动关闭不走协程
        heroRender.data = string.Empty;
        isOpen = false;
        if (GuideDirector.instace != null)
        {
            GuideDirector.instace.playSkill();
        }
        GuideManager.StartNextGuide();
    }

    //统一调整位置
    void extraPosition()
    {
        if (talkData.id == 1102 || talkData.id == 1106)
        {
            arrow.gameObject.SetActive(true) ;
            textContainer.transform.localPosition = textPosition + new Vector3(-100, 0, 0);
            talkLabel2.fontSize = 23;
        }
        else if (talkData.id == 1212)
        {
            arrow.gameObject.SetActive(true);
            textContainer.transform.localPosition = textPosition + new Vector3(-120, 0, 0);
            talkLabel2.fontSize = 20;
        }
        else
        {
            arrow.gameObject.SetActive(true);
            textContainer.transform.localPosition = textPosition;
            reverseNpc(false);
            if(talkData.id == 1203)
            {
                reverseNpc(true);
                arrow.gameObject.SetActive(false);
            }
            if (talkData.id == 3011|| talkData.id == 3703 || talkData.id == 3801
                || talkData.id == 3802 || talkData.id ==3803 || talkData.id == 3902)
            {
                reverseNpc(true);
            }
        }

        if (talkData.id == 2001)
        {
            StartCoroutine(MaskUI(true));
        }
        // Sizes the background again because the font size may have changed above.
        refreshTipsWidth();
    }

    /// <summary>
    /// Mirrors the layout: true puts the npc at x 319 turned 180° with the text at 114; false puts
    /// the npc at -319 with the text at -313.
    /// </summary>
    void reverseNpc(bool isReverse)
    {
        if (isReverse)
        {
            Function.SetLocalPostionX(npc.transform, 319);
            Function.SetLocalPostionX(textContainer.transform, 114);
            npc.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        }
        else
        {
            Function.SetLocalPostionX(npc.transform, -319);
            Function.SetLocalPostionX(textContainer.transform, -313);
            npc.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
    }

    /// <summary>
    /// A step with no talk text hides every dialog part, leaving only the mask and the target
    /// pointer.
    /// </summary>
    void hiddenNPC()
    {
        if (talkData.talk == null)
        {
            panelContainer.gameObject.SetActive(false);
            textContainer.gameObject.SetActive(false);
            heroRender.gameObject.SetActive(false);
            npc.gameObject.SetActive(false);
        }
    }


    #endregion
    /// <summary>
    /// For steps 1101, 1201 and 2023, the pointer goes over a main-screen object found by name and
    /// converted to UI space. The mask is made almost transparent.
    /// </summary>
    void positionArrow()
    {
        instance.target.gameObject.SetActive(true);
        if (talkData.id == 1101)
        {
            target.transform.position = MainUI.GetUIPosition(GameObject.Find("tavern").transform.position);
        }

        if (talkData.id == 1201||talkData.id == 2023)
        {
            target.transform.position = MainUI.GetUIPosition(GameObject.Find("campaign").transform.position);
        }
        UISprite sprite = mask.GetComponent<UISprite>();
        sprite.alpha = 0.01f;
    }
    /// <summary>
    /// 给mask添加点击事件，隐藏dialog
    /// </summary>
    void addMaskClick()
    {
        maskListener.onClick = ButtonClickHandler;
    }
    /// <summary>
    /// 给显示对象添加点击事件
    /// </summary>
    /// <param name="go"></param>
    void upTarget(GameObject go, bool isForce = true)
    {
        hiddenNPC();
        instance.target.gameObject.SetActive(true);
        activeObject = go;
        if (isForce)
        {//给mask移除点击监听事件，mask是屏幕屏蔽对象
            // Removing only this handler leaves any others; the non-forced branch below replaces
            // them all.
            maskListener.onClick -= ButtonClickHandler;
        }
        else
        {//不是强制性引导则添加hidentip事件
            maskListener.onClick = ButtonClickHandler;
        }

        UIEventListener listener = UIEventListener.Get(activeObject);//引导点击的显示对象
        // Added with +=; downTarget removes it again, so each target fires Finish once per
        // highlight.
        listener.onClick += Finish;

        oldParent = go.transform.parent;                                    
        if (isRightAnchor)
        {
            go.transform.parent = instance.rightAnchor.transform;
        }
        else
        {
            go.transform.parent = instance.transform;
        }                                               
        NGUITools.SetLayer(go, LayerMask.NameToLayer("UIForward"));

        if (instance.talkData.id == 1214 || instance.talkData.id == 1204
            || instance.talkData.id == 1218 || instance.talkData.id == 2005)
        {
            SetDepthrRecursively(go, 900, false);
        }
        else
        {
            SetDepthrRecursively(go, 900, true);                                    //只有引导显示对象
        }
        // Paired with the += 1 in downTarget; each upTarget needs exactly one downTarget or the
        // mask depth drifts.
        mask.depth -= 1;
        target.transform.position = go.transform.position;
        print("this.target.transform.position.y " + target.transform.position.y);
        if (target.transform.localPosition.y >= 155)
        {
            target.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180));
        }
        else
        {
            target.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));

        }
    }
    /// <summary>
    /// 引导对象回调滞位置
    /// </summary>
    /// <param name="go"></param>
    void downTarget(GameObject go)
    {
        go.transform.parent = oldParent;
        NGUITools.SetLayer(go, LayerMask.NameToLayer("UI"));
        UIEventListener.Get(go).onClick -= Finish;
        mask.depth += 1;
    }

    void showArrow(GameObject go)
    {
    }
    /// <summary>
    /// 刷新引导对白信息
    /// </summary>
    void refreshTalk()
    {
        if(talkData.npc == string.Empty ||talkData.npc == "none" || talkData.npc == null)
        {
            panelContainer.gameObject.SetActive(false);
            textContainer.gameObject.SetActive(true);
        }
        else
        {
            panelContainer.gameObject.SetActive(true);
            textContainer.gameObject.SetActive(false);
        }
        talkLabel.text = talkData.talk;
        talkLabel2.overflowMethod = UILabel.Overflow.ResizeFreely;
        talkLabel2.text = talkData.talk;
        if (talkLabel2.width > 760)
        {
            talkLabel2.overflowMethod = UILabel.Overflow.ShrinkContent;
            talkLabel2.width = 760;
            talkLabel2.height = 50;
        }
        else
        {
            talkLabel2.overflowMethod = UILabel.Overflow.ResizeFreely;
        }
        refreshTipsWidth();
    }
    /// <summary>
    /// 刷新名字
    /// </summary>
    void refreshName()
    {
        if(talkData.npc == string.Empty)
        {
            nameTxt.text = Localization.Get("guideNpc");
        }
        else if(talkData.npc == "jinfenghuang")
        {
            nameTxt.text = Localization.Get("guideDalong");
        }
        else if (talkData.npc == "sunce")
        {
            nameTxt.text = StaticData.Instance.heroDictionary[24].name;
        }
        else if (talkData.npc == "zhugong")
        {
            nameTxt.text = StaticData.Instance.heroDictionary[(int)Profile.Instance.zhugongId].name;
        }
        else
        {
            GuideDirector director = GuideDirector.instace;
            if (director != null && talkData.npc != null)
            {
                if (director.HitDict.ContainsKey(talkData.npc))
                {
                    nameTxt.text = director.HitDict[talkData.npc].hero.GetheroInfo().name;
                }
                else if (director.AttackDict.ContainsKey(talkData.npc))
                {
                    nameTxt.text = director.AttackDict[talkData.npc].hero.GetheroInfo().name;
                }
            }
        }
    }
    #region monoMethod
    /// <summary>
    /// Handles a tap on the highlighted object. isOpen goes false first, so a pending
    /// delayCloseThis gives up. With a delay, UI input stays locked until delayFinish unlocks it.
    /// </summary>
    private void Finish(GameObject go = null)
    {
        isOpen = false;
        if (go != null)
        {
            downTarget(go);
        }
        if (talkData.id == 1209)
        {
            UIManager.Close(this);
        }

        if (delayNext > 0)
        {
            UIManager.Lock(null);
            CoroutineUtil.Instance.StartCoroutine(delayFinish(delayNext));
        }
        else
        {
            GuideManager.StartNextGuide();
        }
    }

    IEnumerator delayFinish(float delay)
    {
        yield return new WaitForSeconds(delay);
        UIManager.Unlock();
        GuideManager.StartNextGuide();
    }

    /// <summary>
    /// Handles a mask tap. OpenUI runs first while talkData and openType still describe this step.
    /// The base handler runs last.
    /// </summary>
    protected override void ButtonClickHandler(GameObject go = null)
    {
        OpenUI();
        heroRender.data = string.Empty;
        isOpen = false;
        if (activeGo != null)
        {
            downTarget(activeGo);
        }
        if (GuideDirector.instace != null)
        {
            GuideDirector.instace.playSkill();
        }
        if (isForce)
        {
            GuideManager.StartNextGuide();
        }
        else
        {
            GuideManager.AbortGuide();
        }
        base.ButtonClickHandler(go);
    }
    #endregion
    /// <summary>
    /// Same close path as a mask tap, without the base handler, for callers outside the dialog.
    /// </summary>
    public void QuitGuide()
    {
        #region  ******HANDLE_OpenUI           处理界面打开的问题

        OpenUI();
        #endregion

        #region  ******HANDLE_FORCE            处理强制性引导，引导中对应的点击对象会被点击
        heroRender.data = string.Empty;
        isOpen = false;
        if (activeGo != null)
        {
            downTarget(activeGo);
        }
        if (GuideDirector.instace != null)
        {
            GuideDirector.instace.playSkill();
        }
        if (isForce)
        {
            GuideManager.StartNextGuide();
        }
        else
        {
            GuideManager.AbortGuide();
        }
        #endregion
    }
    /// <summary>
    /// For openType 1, opens the panel the step pointed at: the tavern variant chosen by
    /// LanguageType, or CampaignPanel. Steps 2009 and 2022 close HeroInfoPanel whatever the open
    /// type.
    /// </summary>
    private void OpenUI()
    {
        if(talkData.id == 2009 || talkData.id == 2022)
        {
            UIManager.Close<HeroInfoPanel>();
        }
        if (openType == 1)
        {
            switch (talkData.id)
            {
                case 1101:
                    if (MainGame.instance.LanguageType == 2)
                    {
                        UIManager.Open<TavernUI2>();
                    }
                    else
                    {
                        UIManager.Open<TavernUI>();
                    }
                    break;
                case 1201:
                    UIManager.Open<CampaignPanel>();
                    break;
                case 2023:
                    UIManager.Open<CampaignPanel>();
                    break;
            }
        }
    }
    public void MaskUIEvent(bool m)
    {
        if (m)
        {
            UIEventCenter.DispatchEvent("build_click_disable", null);
            UIEventCenter.DispatchEvent("main_click_disable", null);
        }
        else
        {
            UIEventCenter.DispatchEvent("build_click_enable", null);
            UIEventCenter.DispatchEvent("main_click_enable", null);
        }
    }
    /// <summary>
    /// Same events as MaskUIEvent but sent 0.2 s later. It runs on this component, so it stops if
    /// the dialog is hidden first.
    /// </summary>
    IEnumerator MaskUI(bool m)
    {
        yield return new WaitForSeconds(0.2f);
        print("MAINUI LOADED" + m);
        if (m)
        {
            UIEventCenter.DispatchEvent("build_click_disable", null);
            UIEventCenter.DispatchEvent("main_click_disable", null);
        }
        else
        {
            UIEventCenter.DispatchEvent("build_click_enable", null);
            UIEventCenter.DispatchEvent("main_click_enable", null);
        }
    }

    public void CloseTalk()
    {
        UIManager.Close(this);
    }
    /// <summary>
    /// Clears instance last, so the next open creates a fresh dialog through UIManager.
    /// </summary>
    protected override void Terminate()
    {
        print("GuideTalk_Terminate");
        if (heroRender != null)
        {
            Destroy(heroRender);
        }
        Resources.UnloadUnusedAssets();

        base.Terminate();
        instance = null;
    }
}
