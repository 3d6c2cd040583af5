/*
 * Runs the login screen variant that shows a bottom tip for LanguageType 1. Initialite sets texts
 * and button visibility, starts the music and PreShow, and calls refresh. refresh takes a passed
 * server or else falls back to the last-used one, then the newest. It points Global.SERVERDATA,
 * RpcBase.url, RpcBase.host and the label at that server, and ServerUI calls it through the static
 * instance. The start button runs StartNet on CoroutineUtil, which boots Lua, loads static and
 * user data, opens the next screen, closes this one, then reports the server to the SDK.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class LoginUIJp : BaseLoginUIJp
{

	/*--------------------Fields--------------------*/
	#region Fields 
	
	#region Global 
	
	public static LoginUIJp instance;
	
	#endregion
	
	#region Common 
	#endregion
	
	#region Local 
	
	
	#endregion

	#endregion
	
	#region Methods
	/// <summary>
	/// Load assets
	/// </summary>
	protected override void Initialite()
	{
		base.Initialite();
		
		instance = this;
		
		// The version label is built from Profile.version with a leading "v".
		versionTxt.text = "v"+Profile.version;
		beginGame.text = Localization.Get("loginbn");
		accountBN.text =Localization.Get("loginaccount");
        instructionBN.text = Localization.Get("logininstruction");
        serverBox.text = Localization.Get("loginbn2");

        if (MainGame.instance.LanguageType == 1)
        {
            tipTxt.text = Localization.Get("logingamebottomtips");
            tipBg.gameObject.SetActive(true);
        }
        else
        {
            tipTxt.text = string.Empty;
            tipBg.gameObject.SetActive(false);
        }
		// The nested branches reduce to two independent checks: instructionBN shows when
		// showSpecBN is 1, and accountBN shows when showSpecInheritBN is 1.
		if (Global.showSpecBN == 1){
			instructionBN.gameObject.SetActive(true);
			if (Global.showSpecInheritBN == 1) {
				accountBN.gameObject.SetActive (true);
			}
			else
				accountBN.gameObject.SetActive (false);
		}
		else {
			instructionBN.gameObject.SetActive(false);
			if (Global.showSpecInheritBN == 1) {
				accountBN.gameObject.SetActive (true);
			}
			else
				accountBN.gameObject.SetActive (false);
		}

		dataCache.Instance.loginMusic = dataCache.Instance.generMusicObj("music/login", "musiclogin", 1);
        StartCoroutine(PreShow());
		// refresh runs last and gives Global.SERVERDATA a default, which the start button
		// requires.
		refresh();
	}
	
	protected override void Terminate()
	{
		instance = null;
		base.Terminate();
	}
	
	private void refreshbg()
	{
        float scaleX = UIManager.mainwidth / 1024f;

		bg.width  = UIManager.mainwidth;
		// The height is the larger of the screen height and the 768 base scaled by width. For
		// example, mainwidth 1024 and mainheight 900 give 900 rather than 768.
		bg.height = System.Math.Max(UIManager.mainheight,(int)(768f * scaleX));
		

		loginAction.transform.localPosition = loginAction.transform.localPosition *scaleX;
		loginAction.transform.localScale *= scaleX;
		logo.MakePixelPerfect();
	}

    private IEnumerator PreShow()
    {
        UIManager.Lock();
        refreshbg();
        UIManager.Unlock();

        yield return new WaitForEndOfFrame();

        GameRulePopup.Begin(3);
    }

    public IEnumerator Begin() 
    {
        yield return StartCoroutine(new RpcUserlogin(MainGame.klsso,MainGame.klperson).execute());//SSO登录
        yield return new WaitForEndOfFrame();
        if (Profile.opc != string.Empty) {
            yield return StartCoroutine(new RpcGetserverlist(Profile.opc).execute());
            refresh();
        }
        
    }
	
	/// <summary>
	/// 刷新页面
	/// </summary>
	public  void refresh(ServerListData serverData = null )
	{
		// The label is looked up as serverID directly under serverBox.
		UILabel serverID = ObjectUtil.Find<UILabel>("serverID", serverBox.transform);
		// This applies only when no server is passed: it uses the last-used server from
		// userServer[0], or else the newest by CompareFunc. That fallback reads serversort[0], so
		// serverList must be non-empty.
		if(serverData==null){
			if (Profile.Instance.userServer != null && Profile.Instance.userServer.Count > 0) 
			{
				serverData = Profile.Instance.serverList.Find(t=>t.id==Profile.Instance.userServer[0].serverId);

			}
			if (serverData == null) 
			{
				System.Collections.Generic.List<ServerListData> serversort = new System.Collections.Generic.List<ServerListData>(Profile.Instance.serverList);
				serversort.Sort(CompareFunc);
				serverData = serversort[0];

			}
		}

		Global.SERVERDATA = serverData;
		RpcBase.url = serverData.serverLogin;
		// host is the third '/'-separated part of serverLogin, the part right after the scheme's
		// double slash.
		RpcBase.host = serverData.serverLogin.Split('/')[2].Split('/')[0];
		serverID.text = serverData.serverName;
	}

	private  void setLoadingProgressBar(float cur, float max)
	{
		dataCache.Instance.PosTarget.transform.position = new Vector3(cur, max, 0f);
		UIEventCenter.DispatchEvent("loading_cast", dataCache.Instance.PosTarget);
	}

	protected override void ButtonClickHandler(UnityEngine.GameObject go)
	{
		if (go.gameObject == beginGame.gameObject)
		{
			// Global.SERVERDATA is set by refresh; while it is null the click does nothing.
			if (Global.SERVERDATA == null)
			{
				return;
			}

			UISprite sprite = beginGame.transform.Find("Sprite").GetComponent<UISprite>();
			sprite.transform.localEulerAngles = new Vector3(180, sprite.transform.localEulerAngles.y, sprite.transform.localEulerAngles.z);

			UIManager.Open<LoadingUI>();

			// StartNet runs on CoroutineUtil's instance, so it keeps going after it closes this
			// panel and still reaches the SDK calls at its end.
			loginAction.gameObject.SetActive(false);
			// 加载游戏资源
			CoroutineUtil.Instance.StartCoroutine(StartNet());
		}
		else if (go.gameObject == serverBox.gameObject)
		{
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
		Spark.Lua.LuaVM.AddPackagePath("Lua");
		Spark.Lua.LuaVM.Run("Main.lua");
		Assets.UnloadBundles();
	}
	
	IEnumerator StartNet()
	{
		UIManager.Lock();
		
		setLoadingProgressBar(1, 5);
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		startLua();
		
		setLoadingProgressBar(2, 5);
		yield return new WaitForEndOfFrame();
		PlayerPrefs.SetString("name", Profile.deviceId);
		PlayerPrefs.Save();
		
		// Static data loads before step 3 is reported, so the bar counts 1 to 4 during loading and
		// shows 5 only at the end.
		yield return StartCoroutine(StaticData.Instance.Init());
		
		setLoadingProgressBar(3, 5);
		yield return new WaitForEndOfFrame();
		RpcUserload rpc = new RpcUserload();
		rpc.lockScreen = false;
		yield return StartCoroutine(rpc.execute());
		
		setLoadingProgressBar(4, 5);
		yield return new WaitForEndOfFrame();

		
		Profile.Instance.InitSpecData();
		StaticData.Instance.guideDictionary = GuideData.GenerateDict();
		yield return new WaitForEndOfFrame();
		// A new account (newstep 0) with a null or empty name goes to role choice after the two
		// tracking calls; all other cases open MainUI.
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
		

		setLoadingProgressBar(5, 5); // fix progress bar
		yield return new WaitForEndOfFrame();
		UIManager.Unlock();
		UIManager.Close(this);
		UIManager.Close<LoadingUI>();

		// This runs after the panel is closed; Global.SERVERDATA is non-null here because the
		// start click returns without it.
		SDK.TryInitServer(Global.SERVERDATA.serverId);
        // The Facebook icon is shown only for LanguageType 3 with isFacebook set, keyed by the
        // user id as a string.
        if (MainGame.instance.LanguageType == 3 &&  MainGame.instance.isFacebook)
        {
        SDK.TryShowFacebokIcon(Profile.Instance.user.id.ToString());
        }
		
	}


	
	/// <summary>
	/// Sorts newest first: a larger openTime comes earlier, and equal times compare as 0.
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
