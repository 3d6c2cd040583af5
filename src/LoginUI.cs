/*
 * Drives the main login screen. Initialite fills the texts and button visibility, scales the
 * background and starts the login music. refresh then picks a server and points RpcBase.url,
 * RpcBase.host, Global.SERVERDATA and the server label at it. The static instance lets ServerUI
 * push a picked server back through refresh while this screen is open. The start button needs a
 * chosen server; it opens LoadingUI and runs StartNet, which boots Lua, saves the device id, loads
 * static and user data, opens role choice or the main screen, and closes itself and LoadingUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class LoginUI : BaseLoginUI
{

    /*--------------------Fields--------------------*/
    #region Fields 

	#region Global 
	
	public static LoginUI instance;
	
	#endregion

	#region Common 

	#endregion
	#region Local 


	#endregion

    #region Predicate
	public bool isLua = false;
	public bool isStatic = false;
	public string debugText = string.Empty;
	#endregion

    #endregion

    #region Methods
	/// <summary>
	/// Load assets
	/// </summary>
	protected override void Initialite()
	{
		base.Initialite();
		
		// instance is set after base.Initialite and cleared in Terminate, so ServerUI can reach
		// this screen only between those two calls.
		instance = this;

        versionTxt.text = "v1.01";
		beginGame.text = Localization.Get("loginbn");
        accountBN.text = Localization.Get("loginaccount");
        instructionBN.text = Localization.Get("logininstruction");
        serverBox.text = Localization.Get("loginbn2");


        // Each button is shown only when its Global flag equals exactly 1; any other value hides
        // it.
        instructionBN.gameObject.SetActive(Global.showSpecBN == 1);
        accountBN.gameObject.SetActive(Global.showSpecInheritBN == 1);
        bg.mainTexture = Util.GetImgMap("loginpic2");
        // PreShow runs as a coroutine so that GameRulePopup.Begin(3) waits for the frame after the
        // background has been scaled.
        StartCoroutine(PreShow());
        dataCache.Instance.loginMusic = dataCache.Instance.generMusicObj("music/login", "musiclogin", 1);
		// refresh picks a default server here, so the start button works without the player ever
		// opening ServerUI.
		refresh();
	}

	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}

	private void refreshbg()
	{
        // The layout uses a 1024x768 base, and scaleX fits it to the current width. For example,
        // mainwidth 2048 gives scaleX 2 and a 2048x1536 background, and it doubles loginAction's
        // position and scale.
        float scaleX = UIManager.mainwidth / 1024f;
        
		bg.width = UIManager.mainwidth;
		bg.height = (int)(768f * scaleX);
		loginAction.transform.localPosition = loginAction.transform.localPosition * scaleX;
		loginAction.transform.localScale *=  scaleX;
        logo.MakePixelPerfect();
	}

    private IEnumerator PreShow()
    {
        UIManager.Lock();
        refreshbg();
        UIManager.Unlock();

        // The rules popup opens only after WaitForEndOfFrame, once the rescaled layout has been
        // through a frame.
        yield return new WaitForEndOfFrame();

        GameRulePopup.Begin(3);
    }

    public IEnumerator Begin() 
    {
        yield return StartCoroutine(new RpcUserlogin(MainGame.klsso,MainGame.klperson).execute());//SSO登录
        yield return new WaitForEndOfFrame();
        // The server list is fetched only when the login RPC left Profile.opc non-empty; refresh
        // then picks the default server again from the new list.
        if (Profile.opc != string.Empty) {
            yield return StartCoroutine(new RpcGetserverlist(Profile.opc).execute());
            refresh();
        }
        
    }

    /// <summary>
    /// 刷新页面
    /// </summary>
    public void refresh(ServerListData serverData = null)
    {
        Transform transform = base.transform;
        // The label is looked up on every call, by the path serverBox/serverID from this panel's
        // root.
        UILabel serverID = ObjectUtil.Find<UILabel>("serverBox/serverID", transform);

        // The default is the last-used server, or else the newest. A passed serverData then
        // overrides either, so url, host, label and Global.SERVERDATA always end on the same
        // server. This needs serverList to be non-empty.
        ServerListData data = null;
        if (Profile.Instance.userServer != null && Profile.Instance.userServer.Count > 0)
            data = Profile.Instance.serverList.Find(t=>t.id==Profile.Instance.userServer[0].serverId);
        if (data != null) 
        {
            RpcBase.url = data.serverLogin;
            RpcBase.host = data.serverLogin.Split('/')[2].Split('/')[0];
            serverID.text = data.serverName;
            Global.SERVERDATA = data;
        }
        else {
            System.Collections.Generic.List<ServerListData> serversort = new System.Collections.Generic.List<ServerListData>(Profile.Instance.serverList);
            // CompareFunc sorts by openTime descending, so index 0 is the most recently opened
            // server; sorting a copy leaves Profile's list order untouched.
            serversort.Sort(CompareFunc);
            RpcBase.url = serversort[0].serverLogin;
            RpcBase.host = serversort[0].serverLogin.Split('/')[2].Split('/')[0];
            serverID.text = serversort[0].serverName;
            Global.SERVERDATA = serversort[0];
        }
        if (serverData != null)
        {
            Global.SERVERDATA = serverData;
            RpcBase.url = serverData.serverLogin;
            RpcBase.host = serverData.serverLogin.Split('/')[2].Split('/')[0];
            serverID.text = serverData.serverName;
        }
    }

    private void setLoadingProgressBar(float cur, float max)
    {
        // Progress travels as a position: cur goes in x and max in y of the shared PosTarget,
        // which is then dispatched as the loading_cast event.
        dataCache.Instance.PosTarget.transform.position = new Vector3(cur, max, 0f);
        UIEventCenter.DispatchEvent("loading_cast", dataCache.Instance.PosTarget);
    }

    protected override void ButtonClickHandler(UnityEngine.GameObject go)
    {
        // Start needs a server already chosen by refresh; without Global.SERVERDATA the click does
        // nothing.
        if (go.gameObject == beginGame.gameObject)
        {
            if (Global.SERVERDATA == null)
            {
                return;
            }
        
            UISprite sprite = beginGame.transform.Find("Sprite").GetComponent<UISprite>();
            // Only the x rotation is set, to 180; y and z keep their current values.
            sprite.transform.localEulerAngles = new Vector3(180, sprite.transform.localEulerAngles.y, sprite.transform.localEulerAngles.z);

            UIManager.Open<LoadingUI>();

            // StartNet is started on CoroutineUtil's instance rather than on this panel, so the
            // sequence is not owned by the panel that StartNet closes at its end.
            loginAction.gameObject.SetActive(false);
            // 加载游戏资源
            CoroutineUtil.Instance.StartCoroutine(StartNet());
        }
        else if (go.gameObject == serverBox.gameObject)
        {
            // ServerUI reads the first server and the first zone on open, so it opens only when
            // the list has at least one entry.
            if (Profile.Instance.serverList == null || Profile.Instance.serverList.Count < 1)
                return;

            UIManager.Open<ServerUI>();
        }
        else if (go == accountBN.gameObject) {
            UIManager.Open<InheritPopup>().setPop(2);
        }
        else if (go == instructionBN.gameObject) {
            UIManager.Open<GameRulePopup>().setPop(2);
        }
    }

    public void startLua()
    {
        // The Lua package path is added before Main.lua runs, and asset bundles are unloaded only
        // after the script has run.
        Spark.Lua.LuaVM.AddPackagePath("Lua");
        Spark.Lua.LuaVM.Run("Main.lua");
        Assets.UnloadBundles();
    }

    public void setStaticOver()
    {
        isStatic = true;
    }

    IEnumerator StartNet()
    {
        // UIManager stays locked from the first step until the next screen is open; the loading
        // bar reports steps 1 to 5 of 5.
        UIManager.Lock();

        setLoadingProgressBar(1, 5);
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        startLua();

        setLoadingProgressBar(2, 5);
        yield return new WaitForEndOfFrame();
        // The device id is stored under the "name" key, which LoginUI2 reads back to prefill its
        // field.
        PlayerPrefs.SetString("name", Profile.deviceId);
        PlayerPrefs.Save();

        setLoadingProgressBar(3, 5);
        yield return new WaitForEndOfFrame();

        // StaticData.Instance.Init and the later RPC run on this panel's own StartCoroutine, so
        // this panel must stay active until they finish.
        yield return StartCoroutine(StaticData.Instance.Init());

        setLoadingProgressBar(4, 5);
        yield return new WaitForEndOfFrame();
        RpcUserload rpc = new RpcUserload();
        // Screen locking is turned off for this call; the screen is already locked at the top of
        // StartNet.
        rpc.lockScreen = false;
        yield return StartCoroutine(rpc.execute());

        setLoadingProgressBar(5, 5);
        yield return new WaitForEndOfFrame();


		// Spec data and the guide dictionary are built only after RpcUserload has returned.
		Profile.Instance.InitSpecData();
        StaticData.Instance.guideDictionary = GuideData.GenerateDict();
        yield return new WaitForEndOfFrame();
		// A new account (newstep 0) with a null or empty name goes to role choice after the two
		// tracking calls; every other case opens MainUI.
		if (Profile.Instance.userExtend.newstep == 0) {
            if (Profile.Instance.user.name == string.Empty || Profile.Instance.user.name == null)
            {
                SDK.TryPartyTrack(0);
                SDK.TryPartyTrackCHT(0);
                UIManager.Open<ChooseRoleNewUI>();
            }
            else
            {
                UIManager.Open<MainUI>();
            }
        } else {
        	UIManager.Open<MainUI>();
        }
       

        // The bar is set to 5 of 5 again before the unlock and before both this panel and
        // LoadingUI are closed.
        setLoadingProgressBar(5, 5); // fix progress bar
        yield return new WaitForEndOfFrame();
        UIManager.Unlock();
        UIManager.Close(this);
        UIManager.Close<LoadingUI>();
    }

    /// <summary>
    /// Orders by openTime descending: openTime 200 sorts before 100, and equal times compare as 0.
    /// </summary>
    public int CompareFunc(ServerListData a, ServerListData b)
    {
        if (a.openTime < b.openTime)
        {
            return 1;
        }
        else if (a.openTime > b.openTime)
        {
            return -1;
        }
        return 0;
    }
    private void OnDestory()
    {
        GuideAction.instance = null;
    }

    #endregion
}
