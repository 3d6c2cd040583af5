using System.Linq;
using Xunit;

/// <summary>
/// The client's own Rpc classes against the server stand-in on loopback: the start's four calls
/// leave its data files' values in Profile, StaticData and Global.SERVERDATA, and a refused or
/// unknown call reaches the client's error path.
/// </summary>
[Collection("engine")]
public class ServerTests
{
	static void StartCalls()
	{
		TestGame.Scene();
		RpcBase.url = TestGame.ServerUrl;
		TestGame.Run(new RpcUserlogin(MainGame.klsso, MainGame.klperson).execute());
		// The server list call is passed Profile.opc as it stands after the login call.
		TestGame.Run(new RpcGetserverlist(Profile.opc).execute());
		TestGame.Run(StaticData.Instance.Init());
		RpcUserload load = new RpcUserload();
		load.lockScreen = false;
		TestGame.Run(load.execute());
	}

	[Fact]
	public void TheStartCallsLeaveTheServersData()
	{
		StartCalls();

		Assert.Equal("opc-standin-10001", Profile.opc);
		Assert.Equal(new[] { "Server 1", "Server 2" }, Profile.Instance.serverList.Select(s => s.serverName));
		Assert.Equal(TestGame.ServerUrl, Global.SERVERDATA.serverLogin);
		Assert.Equal(1, Profile.Instance.userServer[0].serverId);
		Assert.True(StaticData.Instance.heroDictionary.ContainsKey(1));
		Assert.Equal("This gift code is not valid.", StaticData.Instance.errorDictionary["cdkeyinvalid"].desc);
		Assert.Equal("Ada", Profile.Instance.user.name);
		Assert.Equal(45, Profile.Instance.user.level);
		Assert.Equal(15000, Profile.Instance.user.gold);
		Assert.Equal("standin-session-10001", ProtoBufHttp.Instance.single);
	}

	[Fact]
	public void ARefusedOrUnknownCallReachesTheErrorPath()
	{
		StartCalls();

		var refused = new RpcCdkeyexchangecdkey("NOPE");
		TestGame.Run(refused.execute());
		Assert.Null(refused.getInfoData);
		Assert.Equal("cdkeyinvalid", refused.text);
		// The popup shows that key's desc from the error dictionary that StartCalls loaded.
		Assert.Equal("This gift code is not valid.", UIManager.Get<PopUpUI>().descTxt.text);
		// Closing the popup lets the next check read the popup the unknown call opens.
		UIManager.Close<PopUpUI>();

		var unknown = new RpcBase { method = "req.nothing.here", postdata = new byte[0] };
		TestGame.Run(unknown.execute());
		Assert.Equal("req.nothing.here unknown", unknown.text);
		Assert.Equal("req.nothing.here unknown", UIManager.Get<PopUpUI>().descTxt.text);
		UIManager.Close<PopUpUI>();
	}
}
