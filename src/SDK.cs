/*
 * Bridges the game and the Android activity through one static AndroidJavaObject. The Try* methods
 * call named Java methods on the current UnityPlayer activity, and SDKHandler receives the JSON
 * replies. Awake or TryInit must run first to fetch that activity, because the other calls use jo
 * directly; many return early in the Windows editor. Each reply carries an op code from the
 * Operation enum. Login, purchase, logout and app info are handled here, and the codes without
 * their own case go out through dispatcher as SDKEvents named by SDKEventList at that index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Spark;

public class SDK : MonoBehaviour
{
	/// <summary>
	/// Values are the op codes found in each reply's op field, and each one also indexes
	/// SDKEventList, so the two must keep the same order.
	/// </summary>
	private enum Operation {
		OpLogin = 1,
		OpRegister = 2,
		OpLogout = 3,
		OpGetServerList = 4,
		OpInitServer = 5,
		OpPurchase = 6,
		OpLeavePlatform = 7,
		OpLoginSDK = 8,
		OpAndroidExit = 9,
		OpFacebookShare = 10,
		OpGetInheritPwd = 11,
		OpSetInheritPwd = 12,
		OpInitGame = 13,
		OpVerificationCode = 14,
		OpAppInfo = 15,
        OpAchUnlock = 16,
        OpAchInc = 17,
        OpSubmitScore = 18, 
	}

	/// <summary>
	/// Listeners subscribe here for the SDKEvents raised by SDKHandler's default branch.
	/// </summary>
	public static EventDispatcher dispatcher = new EventDispatcher();
	
	private static AndroidJavaObject jo = null;
	
	void Awake() {
		if (jo == null) {
			var cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jo = cls.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}
	
	public static bool TrySetClipboardData(string text)
	{
		return TrySetClipboardData(text, "内容已经复制到剪贴板！");
	}
		
	public static bool TrySetClipboardData(string text, string msg)
	{
		jo.Call("TrySetClipboardData", text);
		return true;
	}
	
	/// <summary>
	/// Fetches the activity itself if Awake has not, then asks the Java side to initialise.
	/// </summary>
	public static void TryInit()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		if (jo == null) {
			AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jo = cls.GetStatic<AndroidJavaObject>("currentActivity");
		}
		jo.Call("Init");
	}
	
	/// <summary>
	/// Returns false only in the Windows editor; the wait icon it shows is hidden when the OpLogin
	/// reply reaches SDKHandler.
	/// </summary>
	public static bool TryLogin()
	{
		bool status = false;
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return status;
		
		status = true;
		RpcWaitIcon.Show();
		MainGame.instance.message = "jo.Call('Login');";
		jo.Call("Login");
		return status;
	}

	public static void TryGetServerList()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		RpcWaitIcon.Show();
		jo.Call("GetServerList");
	}

	public static void TryInitServer(string server)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		jo.Call("InitServer", server);
	}
	
	public static void TryPurchase(string productId, int count, int price, string subject)
	{
		RpcWaitIcon.Show();
		// Market, platform, user id (0 when there is no profile) and the current time, joined by
		// underscores.
		string detail = string.Format("{0}_{1}_{2}_{3}", App.market, App.platform, 
		                      (Profile.Instance == null) ? 0 : Profile.Instance.user.id, TimeUtil.GetNowInt());
        jo.Call("Purchase", productId, detail, count, price, subject);
	}
	
	public static void TryPause()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
	}
	
	public static void TryShowUserCenter()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		jo.Call("ShowUserCenter");
	}
	
	public static void TryToggleToolBar(bool show)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		jo.Call("ToggleToolBar", show);
	}
	
	/// <summary>
	/// Back-button handling. Outside the guide it deals with the first case that applies: an open
	/// guide talk, a running battle, a Kael scene, a top UI when more than one is open, or a Lua
	/// UI. Only when none applies does it reach the Java exit dialog. During the guide it goes
	/// straight to that dialog.
	/// </summary>
	public static void TryExit()
    {
        if (Profile.Instance == null || !Profile.Instance.userExtend.isInGuide())
        {
            if (GuideTalk.instance != null && GuideTalk.instance.isOpen)
            {
                GuideTalk.instance.QuitGuide();
                return;
            }
		    if (BattleMain.Instance != null)
		    {
			    // In these three battle modes the back button does nothing.
			    if (BattleMain.Instance.modeId == UserFormationDataBase.TYPE_COLOSSEUM_ATTACK || BattleMain.Instance.modeId == UserFormationDataBase.TYPE_GVG_ATTACK || BattleMain.Instance.modeId == UserFormationDataBase.TYPE_SUMMONER)
				    return;
			    if (fightUI.instance != null && fightUI.instance.fightFlag == 0)
			    {
				    // A time scale above 0.5 counts as running, so the fight is paused; otherwise
				    // a game_pause event is dispatched.
				    if (Time.timeScale > 0.5f)
				    {
					    fightUI.instance.pause();
				    }
				    else
				    {
					    UIEventCenter.DispatchEvent("game_pause",null);
				    }
			    }
			    return;
		    }
            if (KaelSceneUI.Instance != null)
            {
                return;
            }
            if (UIManager.UIBaseList.Count > 1)
            {
                UIBase topui = UIManager.getPreUI();
                if (topui != null)
                {
                    UIManager.Close(topui);
                    return;
                }
            }
		    if (Global.hasLuaUI)
		    {
			    Spark.Lua.LuaVM.GetFunction("CloseUI").call();
			    return;
		    }
        }
	    jo.Call("Exit", Localization.Get("quitgameask"), Localization.Get("okBN"), Localization.Get("cancelBN"));
	}
	
	/// <summary>
	/// Builds today at the given hour plus one second and moves it to tomorrow if that time has
	/// passed: hour 12 called at 14:00 gives 12:00:01 the next day. It then shifts the date by
	/// TimeUtil.GetNow() minus TimeUtil.ServerDate.
	/// </summary>
	public static void TryPushLocalNotify(int id, string message, int hour, bool isRepeatDay)
	{
		int year = DateTime.Now.Year , month = DateTime.Now.Month , day = DateTime.Now.Day;
		DateTime newDate = new DateTime(year, month, day, hour, 0, 1);
		if (newDate < DateTime.Now)
			newDate = newDate.AddDays(1);
		newDate += TimeUtil.GetNow() - TimeUtil.ServerDate;
		TryPushLocalNotify(id, message, newDate, isRepeatDay);
	}
	
	/// <summary>
	/// Only future times are sent, and the Java side gets milliseconds, so the seconds from
	/// DateTimeToInt are multiplied by 1000.
	/// </summary>
	public static void TryPushLocalNotify(int id, string message, DateTime newDate, bool isRepeatDay)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		if (newDate > DateTime.Now)
		{
			if (jo == null)
				return;
			long timestamp = TimeUtil.DateTimeToInt(newDate);
			jo.Call("NotificationMessage", id, message, timestamp * 1000, isRepeatDay);
		}
	}
	
	public static void TryShowWeb(string url)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
			return;
		jo.Call("showWeb", url);
	}
	
	public static void TryShowWebNew(string url)
	{
		Application.OpenURL(url);
	}
	/// <summary>
	/// Tries the clean notification.
	/// </summary>
	public static void TryCleanNotification()
	{
		if (jo == null)
			return;
		// Clears notification ids 1 through Global.PUSHFUNC_TAVERN inclusive.
		for(int i=0; i<Global.PUSHFUNC_TAVERN;++i)
		{
		 	jo.Call("CleanNotification", i+1);
		}
	}

    public static void GetInheritPwd(string code)
    {
        jo.Call("GetInhCode", code);
    }

    public static void SetInheritPwd(string code, string vcode)
    {
        jo.Call("SetInhCode", code, vcode);
    }
	
	public void SDKHandler(string message)
	{
		Debug.Log("SDK: message received");
		MainGame.instance.message = message;
		Hashtable data = (Hashtable)JsonSerializer.Decode(message);
		int op = Convert.ToInt32(data["op"]);
		switch ((Operation)op)
		{
			case Operation.OpLogin:
			{
				int status = Convert.ToInt32(data["result"]);
				// Result 0 saves the sso and person tokens to PlayerPrefs and starts
				// MainGame.SDKBegin. Any other result shows a popup, and choosing confirm retries
				// TryLogin.
				if (status == 0)
				{
					MainGame.klsso = data["klsso"] as string;
					MainGame.klperson = data["klperson"] as string;
                    if ((data["uname"] as string).EndsWith("@facebook"))
                    {
                        MainGame.instance.isFacebook = true;
                    }
					
					PlayerPrefs.SetString("sso", MainGame.klsso);
					PlayerPrefs.SetString("person", MainGame.klperson);
					
					MainGame.instance.StartCoroutine(MainGame.instance.SDKBegin());
					RpcWaitIcon.Hide();
				}
				else
				{
					RpcWaitIcon.Hide();
					
					PopUpUI ui = UIManager.Open<PopUpUI>();
					ui.SetPopUI(1, Localization.Get("webconnecterror3"), null, null, delegate(GameObject go, bool choose) {
						if (choose)
						{
							SDK.TryLogin();
						}
					});
				}
			}
			break;
		case Operation.OpInitServer:
			break;
		case Operation.OpGetServerList:
			{
				Debug.Log(data["servers"]);
				var servers = SimpleJSON.JSON.Parse(data["servers"] as string);
				if (servers != null)
				{
				}
			}
			break;
		case Operation.OpLeavePlatform:
			case Operation.OpLoginSDK:
			case Operation.OpInitGame:
				RpcWaitIcon.Hide();
				break;
			case Operation.OpPurchase:
			{
                RpcWaitIcon.Hide();
                int status = Convert.ToInt32(data["result"]);
                string msg = Convert.ToString(data["msg"]);
                // Status 0 reports the payment unless LanguageType is 1, and status 1 shows the
                // returned message as a tip. Other values only hide the wait icon.
                if (status == 0)
				{
                    string priceLocale = Convert.ToString(data["priceLocale"]);
                    double price = 0;
                    // An unparsable price leaves the value at 0.
                    double.TryParse(data["price"].ToString(), out price);
                    string productname = Convert.ToString(data["productname"]);

					if(MainGame.instance.LanguageType!=1)
					{
						Partytrack.sendPayment(productname, 1, priceLocale, price);
					}
				}
                else if (status == 1)
                {
                    UIManager.Open<PopTipUI>().SetPopUI(msg);
                }
			}
                break;
			case Operation.OpLogout:
				Application.Quit();
				break;
			case Operation.OpAppInfo:
				Profile.package = data["packageId"] as string;
                try
                {
				    Profile.device_id = data["deviceId"] as string;
                    // Falls back to Unity's device identifier when the reply has no device id or
                    // an empty one.
                    if (Profile.device_id == null || Profile.device_id == string.Empty)
                    {
                        Profile.device_id = SystemInfo.deviceUniqueIdentifier;
                    }
                }
                catch
                {
                }
                break;
            case Operation.OpAchUnlock:
               break;
            case Operation.OpAchInc:
                break;
            case Operation.OpSubmitScore:
                break;
			default:
				// Register, exit, share, inherit-code and verification replies have no case of
				// their own, so they arrive here and are forwarded with the raw data.
				dispatcher.DispatchEvent(new SDKEvent(SDKEventList[op], data));
				break;
		}
	}
	
	/// <summary>
	/// Sets the role info.
	/// </summary>
	public static void TrySetRoleInfo(string id, string name, string level)
	{
		jo.Call("SetRoleInfo", id, name, level);
	}
	
	public static void TryGetVerification()
	{
        jo.Call("GetVerification");
	}
	
	/// <summary>
	/// Indexed by Operation value; slot 0 is empty because op codes start at 1.
	/// </summary>
	static List<string> SDKEventList = new List<string>{String.Empty, SDKEvent.LOGIN, SDKEvent.REGISTER, SDKEvent.LOGOUT, SDKEvent.GET_SERVER_LIST, SDKEvent.INIT_SERVER, SDKEvent.PURCHASE, SDKEvent.LEAVE_PLATFORM, SDKEvent.LOGIN_SDK, SDKEvent.ANDROID_EXIT, SDKEvent.FACEBOOK_SHARE, SDKEvent.GET_INHERITPWD, SDKEvent.SET_INHERITPWD, SDKEvent.INIT_GAME, SDKEvent.GET_VerificationCode, SDKEvent.GET_AppInfo, SDKEvent.OpAchUnlock, SDKEvent.OpAchInc, SDKEvent.OpSubmitScore};
	public static void TryPartyTrack(int typeId)
	{
		if(MainGame.instance.LanguageType==2)
		{
			// typeId indexes these nine entries directly, so it must be 0 to 8.
			int[] _partyTrackEventType ={33989,33968,33969,33970,33971,33972
				,33973,33974,37300};
			Partytrack.sendEvent(_partyTrackEventType[typeId]);
		}
	}

	public static void TryPartyTrackCHT(int typeId)
	{
		if(MainGame.instance.LanguageType==3)
		{
			// typeId must be 0 to 2 for these three entries.
			int[] _partyTrackEventType ={38077,38078,38079};
			Partytrack.sendEvent(_partyTrackEventType[typeId]);
			Debug.Log("Partytrack: "+_partyTrackEventType[typeId]);
		}
	}

	public static void TryPartyTrackStart()
	{
		if(MainGame.instance.LanguageType==2)
			Partytrack.start(0,"YOUR_PARTYTRACK_APP_KEY_A");
		else if(MainGame.instance.LanguageType==3)
			Partytrack.start(0,"YOUR_PARTYTRACK_APP_KEY_B");
	}

    public static void TryUnlockAchievements(string achievementsId)
    {
        jo.Call("UnlockAchievements", achievementsId);
    }

    public static void TryIncrementAchievements(string achievementsId,int achValue=1)
    {
        jo.Call("IncrementAchievements", achievementsId, achValue);
    }

    public static void TryShowAchievements()
    {
        jo.Call("ShowAchievements");
    }

    public static void TrySubmitScore(string boardId,int score)
    {
        jo.Call("SubmitScore", boardId, score);
    }

    public static void TryShowLeaderboards(string boardId)
    {
        jo.Call("ShowLeaderboards", boardId);
    }

    public static void TryShowFacebokIcon(string uid)
    {
        jo.Call("ShowFacebokIcon", uid);
    }

    public static void TryHideFacebokIcon()
    {
        jo.Call("HideFacebokIcon");
    }

    public static void TryGetAppInfo()
    {
        jo.Call("GetAppinfo");
    }
}
