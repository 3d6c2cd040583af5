/*
 * Event type sent through SDK.dispatcher. It carries the decoded reply Hashtable from SDKHandler
 * behind a read-only data property, and its static strings are the event type names.
 * SDK.SDKEventList holds these names in Operation order, so a reply's op code decides which name a
 * listener has to subscribe to.
 */
using System.Collections;

public class SDKEvent : BaseEvent
{
	public SDKEvent(string type, Hashtable data) : base(type)
	{
		_data = data;
	}
	
	/// <summary>
	/// Set once by the constructor, with no setter.
	/// </summary>
	private Hashtable _data;
	public Hashtable data {
		get {
			return _data;
		}
	}
	
	public static readonly string LOGIN = "login";
	public static readonly string REGISTER = "register";
	public static readonly string LOGOUT = "logout";
	public static readonly string GET_SERVER_LIST = "getServerList";
	public static readonly string INIT_SERVER = "initServer";
	public static readonly string PURCHASE = "purchase";
	public static readonly string LEAVE_PLATFORM = "leavePlatform";
	public static readonly string LOGIN_SDK = "loginSDK";
	public static readonly string ANDROID_EXIT = "androidExit";
	public static readonly string FACEBOOK_SHARE = "facbookShare";
	public static readonly string GET_INHERITPWD = "getInheritpwd";
    public static readonly string SET_INHERITPWD = "setInheritpwd";
    public static readonly string INIT_GAME = "initGame";
    public static readonly string GET_VerificationCode = "getVerificationCode";
    public static readonly string GET_AppInfo = "getAppInfo";
    public static readonly string OpAchUnlock = "OpAchUnlock";
    public static readonly string OpAchInc = "OpAchInc";
    public static readonly string OpSubmitScore = "OpSubmitScore";
}
