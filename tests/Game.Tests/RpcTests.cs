/*
 * Checks the wire format and reply handling behind every server call. Reply builds a server reply
 * by serializing the message and then wrapping it in GZIP. The handler tests store those bytes in
 * an Rpc object's bytes field, call HttpRequestSend, and then read what the handler left in
 * Profile. Each test that touches Profile first calls TestGame.Scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The request and reply rules every server call rests on: RpcBase's serial, GZIP and deserial,
/// the messages' tags, and what the Rpc classes' own reply handlers leave in Profile.
/// </summary>
[Collection("engine")]
public class RpcTests
{
	static byte[] Reply<T>(T message)
	{
		return GZIP.Encode(RpcBase.serial<T>(message));
	}

	[Fact]
	public void AReplyRoundTripsThroughSerialGzipAndDeserial()
	{
		var sent = new UserloadReturnBase { serverTime = 1700000000, ret = 0 };
		sent.user = new UserDataBase { name = "Ada", level = 12 };
		byte[] wire = Reply(sent);

		// 0x1f 0x8b is the gzip magic number, and 0x08 marks the deflate method.
		Assert.Equal(new byte[] { 0x1f, 0x8b, 0x08 }, wire.Take(3));
		UserloadReturnBase got = RpcBase.deserial<UserloadReturnBase>(wire);
		Assert.Equal(1700000000, got.serverTime);
		Assert.Equal("Ada", got.user.name);
		Assert.Equal(12, got.user.level);
		// Deserial unzips before reading, so serialized bytes without the GZIP wrapper are
		// rejected.
		Assert.Throws<System.IO.InvalidDataException>(() => RpcBase.deserial<UserloadReturnBase>(RpcBase.serial<UserloadReturnBase>(sent)));
	}

	[Fact]
	public void ARequestCarriesTheHeaderThenItsParameters()
	{
		TestGame.Scene();
		Profile.opc = "opc-1";
		var rpc = new RpcShopbuyBase(5, 42);

		Assert.Equal("req.shop.buy", rpc.method);
		// Request bodies are not compressed, so they are read back with deserialNodecode.
		ShopbuySendBase sent = RpcBase.deserialNodecode<ShopbuySendBase>(rpc.postdata);
		Assert.Equal(Profile.version, sent.version);
		Assert.Equal("opc-1", sent.opc);
		Assert.Equal(5, sent.shopType);
		Assert.Equal(42, sent.shopId);
	}

	[Fact]
	public void AReplyWithAListOfRowsFillsProfile()
	{
		TestGame.Scene();
		var reply = new RuneinfoReturnBase { serverTime = TimeUtil.GetNowInt() };
		reply.runes.Add(new UserRuneDataBase { id = 7, runeid = 301, bind = 2, pos = 1 });
		reply.runes.Add(new UserRuneDataBase { id = 8, runeid = 302 });
		var rpc = new RpcRuneinfo();
		rpc.bytes = Reply(reply);

		rpc.HttpRequestSend();

		Assert.Equal(new[] { 7, 8 }, Profile.Instance.userRuneList.Select(r => r.id));
		Assert.Equal(301, Profile.Instance.userRuneList[0].runeid);
		Assert.Equal(2, Profile.Instance.userRuneList[0].bind);
	}

	[Fact]
	public void AReplyWithOneObjectFillsProfile()
	{
		TestGame.Scene();
		// Clearing first ensures that id 3 can only come from this reply.
		Profile.Instance.userSummoner.Clear();
		var reply = new SummonerriftgetstatusReturnBase { serverTime = TimeUtil.GetNowInt() };
		reply.userSummonerRift = new UserSummonerRiftDataBase { id = 3, dieHeros = "5_120", towers = "" };
		var rpc = new RpcSummonerriftgetstatus();
		rpc.bytes = Reply(reply);

		rpc.HttpRequestSend();

		Assert.Equal(3, Profile.Instance.userSummoner.id);
		// The string "5_120" becomes entry 5 of dieHeroesList, with a deadCDTime of 120.
		Assert.Equal(120, Profile.Instance.userSummoner.dieHeroesList[5].deadCDTime);
	}

	[Fact]
	public void AReplySetsTheServerClockThatCountdownsShow()
	{
		TestGame.Scene();
		// The server clock is set three days ahead, and after the reply GetNowInt follows it to
		// within one second.
		int serverNow = TimeUtil.GetNowInt() + 3 * 86400;
		var rpc = new RpcRuneinfo();
		rpc.bytes = Reply(new RuneinfoReturnBase { serverTime = serverNow });
		rpc.HttpRequestSend();
		Assert.InRange(TimeUtil.GetNowInt() - serverNow, 0, 1);

		// The tavern shows the free draw's cooldown as the server clock sees it.
		var tavern = new UserTavernData { lastTime_1 = serverNow - 10 };
		// The draw was taken 10 seconds ago, so left is CD_TIME_1 minus about 10.
		int left = tavern.lastTime_1 + UserTavernDataBase.CD_TIME_1 - TimeUtil.GetNowInt();
		Assert.Equal(1, tavern.isPay(1));
		Assert.StartsWith("00:04:", TimeUtil.FormatTime(left, 2));
		// Under an hour, the time shows as mm:ss: 290 seconds is 4 minutes 50.
		Assert.Equal("04:50", TimeUtil.FormatTime(290));
		Assert.Equal("01:00:00", TimeUtil.FormatTime(3600));
		Assert.True(TimeUtil.IsSameDay(serverNow));
		Assert.False(TimeUtil.IsSameDay(serverNow - 86400));
	}
}
