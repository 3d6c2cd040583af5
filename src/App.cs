/// <summary>
/// Fixed string identifiers for distribution markets, platforms, asset bundle levels and countries,
/// plus an App class whose getters choose one market, platform and country for the build.
/// App.market, App.platform and App.country return Market.KL, Platform.Android and Country.Zh
/// directly, so the active values can only be changed by editing those getters, not at run time.
/// SDK.TryPurchase reads market and platform when it builds its purchase detail string.
/// </summary>
public static class Market
{
	public static readonly string Test = "test";
	public static readonly string KL = "kl";
	public static readonly string ND91 = "nd91";
	public static readonly string PP = "pp";
	public static readonly string TBT = "tbt";
	public static readonly string KY = "ky";
	public static readonly string APPSTORE = "appstore";
	public static readonly string AS = "as";
	public static readonly string APPSTORE_TW = "appstore_tw";
	public static readonly string UC = "uc";
	public static readonly string QIHOO = "qihoo";
	public static readonly string MI = "mi";
	public static readonly string DUOKU = "duoku";
	public static readonly string DOWNJOY = "downjoy";
	public static readonly string WDJ = "wdj";
	public static readonly string HUAWEI = "huawei";
	public static readonly string OPPO = "oppo";
	public static readonly string LENOVO = "lenovo";
	public static readonly string ANZHI = "anzhi";
	public static readonly string JINLI = "jinli";
	public static readonly string EWAN = "ewan";
	public static readonly string ZEYU = "zeyu";
	public static readonly string PPS = "pps";
	public static readonly string APPCHINA = "appchina";
	public static readonly string COOLPAD = "coolpad";
	public static readonly string VIVO = "vivo";
	public static readonly string M4399 = "m4399";
	public static readonly string Google = "Google";
	public static readonly string MEIZU = "meizu";
	public static readonly string M37 = "37wan";
	public static readonly string MUZHI = "muzhi";
}

public static class Platform
{
	public static readonly string Unknown = "unknown";
	public static readonly string Android = "android";
	public static readonly string iPhone = "iphone";
	public static readonly string Standalone = "standalone";
}

public static class AssetbundleLevel
{
	public static readonly string Txt = "txt";
	public static readonly string All = "all";
}

public static class Country
{
	public static readonly string Zh = "zh";
	public static readonly string Tw = "tw";
}

public static class App
{
	/// <summary>
	/// The value becomes the first field of SDK.TryPurchase's underscore-joined detail, e.g.
	/// kl_android_&lt;user id&gt;_&lt;now&gt;, with platform as the second field.
	/// </summary>
	public static string market
    {
        get { return Market.KL; }
	}

	public static string platform
    {
		get { return Platform.Android; }
	}

    public static string country
    {
        get { return Country.Zh; }
    }
}
