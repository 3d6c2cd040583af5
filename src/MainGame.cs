using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The first scene's game object. On start it checks the resource version at staticUrl and
/// downloads newer resource bundles behind LoadingDownUI, then starts the SDK sign-in; the SDK's
/// answer runs SDKBegin, which logs in, loads the server list and opens the login screen.
/// staticUrl's version.txt holds the version number on its first line, then one
/// "name size" line per resource file; the downloaded files and version.txt go to
/// Application.persistentDataPath.
/// </summary>
public class MainGame : MonoBehaviour
{
	public static MainGame instance;
	public static string klsso = string.Empty;
	public static string klperson = string.Empty;

	// 1 CHS, 2 JP, 3 CHT (Global.LANG_TYPE_*)
	public int LanguageType = 1;
	// 1 iOS, 2 Android
	public int platform;
	// 0 normal recharge, 1 month card
	public int rechargeEntrance;
	public int rechargeSwitch;
	// The resource version on the device.
	public int version;
	public string staticUrl;
	public int loginTime;
	public string message;
	public bool isFacebook;
	// True when the resources could not be checked, so the local ones are used.
	public bool isLocal;

	private string remoteVersion;
	private string[] downList;
	private int downDone;
	private Vector2 orgResolution;

	void Awake()
	{
		instance = this;
		platform = Application.platform == RuntimePlatform.IPhonePlayer ? 1 : 2;
		orgResolution = new Vector2(Screen.width, Screen.height);
		autoResolution();
	}

	void Start()
	{
		UIManager.Open<LoadingDownUI>();
		getVersionInfo();
	}

	void Update()
	{
		// The phone's back key, which Unity reports as Escape.
		if (Input.GetKeyDown(KeyCode.Escape))
			SDK.TryExit();
	}

	private static string LocalVersionFile
	{
		get { return Path.Combine(Application.persistentDataPath, "version.txt"); }
	}

	public void getVersionInfo()
	{
		new HttpLoader("file://" + LocalVersionFile, LocalFileDownOK);
	}

	public void LocalFileDownOK(HttpLoader loader)
	{
		version = 0;
		if (loader.ok)
			int.TryParse(loader.text.Split('\n')[0].Trim(), out version);
		new HttpLoader(staticUrl + "version.txt", loadVersion);
	}

	public void loadVersion(HttpLoader loader)
	{
		getVersion(loader.www);
	}

	public void getVersion(WWW www)
	{
		int remote = 0;
		string[] lines = string.IsNullOrEmpty(www.error) ? www.text.Split('\n') : null;
		if (lines == null || !int.TryParse(lines[0].Trim(), out remote))
		{
			isLocal = true;
			StartCoroutine(Begin());
			return;
		}
		if (remote <= version)
		{
			StartCoroutine(Begin());
			return;
		}
		remoteVersion = www.text;
		downList = System.Array.FindAll(lines, l => l.Trim().Length > 0);
		downDone = 1;
		setProgress(0, downList.Length - 1);
		DownNext();
	}

	private void DownNext()
	{
		if (downDone < downList.Length)
		{
			new HttpLoader(staticUrl + downList[downDone].Trim().Split(' ')[0], DownOK);
			return;
		}
		File.WriteAllText(LocalVersionFile, remoteVersion);
		int.TryParse(remoteVersion.Split('\n')[0].Trim(), out version);
		StartCoroutine(Begin());
	}

	public void DownOK(HttpLoader loader)
	{
		if (!loader.ok)
		{
			isLocal = true;
			StartCoroutine(Begin());
			return;
		}
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllBytes(Path.Combine(Application.persistentDataPath, loader.url.Substring(staticUrl.Length)), loader.bytes);
		setProgress(downDone, downList.Length - 1);
		downDone++;
		DownNext();
	}

	private void setProgress(int cur, int max)
	{
		dataCache.Instance.PosTarget.transform.position = new Vector3(cur, Mathf.Max(max, 1), 0f);
		UIEventCenter.DispatchEvent("loading_cast", dataCache.Instance.PosTarget);
	}

	/// <summary>
	/// Resources are ready: starts the SDK, whose sign-in answer (SDK.SDKHandler) runs SDKBegin.
	/// </summary>
	private IEnumerator Begin()
	{
		setProgress(1, 1);
		yield return new WaitForSeconds(0.5f);
		UIManager.Close<LoadingDownUI>();
		SDK.TryInit();
		SDK.TryGetAppInfo();
		SDK.TryPartyTrackStart();
		SDK.TryLogin();
	}

	public IEnumerator SDKBegin()
	{
		RpcUserlogin login = new RpcUserlogin(klsso, klperson);
		yield return StartCoroutine(login.execute());
		// A refused sign-in (9999stop: maintenance, or another refusal) stays at the popup RpcBase
		// opened for it: it brings no server list for the login screen.
		if (login.text != null)
			yield break;
		if (Profile.opc != string.Empty)
			yield return StartCoroutine(new RpcGetserverlist(Profile.opc).execute());
		if (LanguageType == 2)
			UIManager.Open<LoginUIJp>();
		else
			UIManager.Open<LoginUI>();
	}

	/// <summary>
	/// The server asked for a reload: loads the user again and rebuilds the main screen.
	/// </summary>
	public IEnumerator ReLoadMainUI()
	{
		UIManager.CloseAll(true);
		RpcUserload rpc = new RpcUserload();
		rpc.lockScreen = false;
		yield return StartCoroutine(rpc.execute());
		Profile.Instance.InitSpecData();
		UIManager.Open<MainUI>();
	}

	/// <summary>
	/// The game goes to the background (or quits): the player's local reminders are handed to the
	/// phone.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (paused)
			NoticeMgr.TryRegisteredALLNotification();
	}

	public void quitHanlder(GameObject go, bool choose)
	{
		if (choose)
			Application.Quit();
	}

	/// <summary>
	/// Applies the resolution setting kept in PlayerPrefs "resolution".
	/// </summary>
	public void autoResolution()
	{
		Vector2 size = calcResolutionList();
		Screen.SetResolution((int)size.x, (int)size.y, true);
	}

	/// <summary>
	/// The screen size for the resolution setting: 0 the device's own, 1 three quarters, 2 half
	/// (the low-performance setting).
	/// </summary>
	public Vector2 calcResolutionList()
	{
		int setting = PlayerPrefs.GetInt("resolution", 0);
		float scale = setting == 1 ? 0.75f : setting == 2 ? 0.5f : 1f;
		return new Vector2(Mathf.Round(orgResolution.x * scale), Mathf.Round(orgResolution.y * scale));
	}

	public void setDesignContentScale(int value)
	{
		PlayerPrefs.SetInt("resolution", value);
		PlayerPrefs.Save();
		autoResolution();
	}

	public void setDesignContentScaleOrg()
	{
		Screen.SetResolution((int)orgResolution.x, (int)orgResolution.y, true);
	}

	/// <summary>
	/// Opens the developer login panel (godStart).
	/// </summary>
	public void test()
	{
		UIManager.Open<godStart>();
	}
}
