/*
 * Sends the caller's opc with the Profile version and single to Index.stopNotice; unlike the other
 * requests it adds no device or reconnect fields and leaves the service time unchanged.
 */
using System;
using ProtoBuf;

public class RpcStopnoticeBase : RpcBase
{
	public StopnoticeSendBase sendData;
	public StopnoticeReturnBase getInfoData;
	public RpcStopnoticeBase(string opc)
	{
		sendData = new StopnoticeSendBase();
		sendData.opc = opc;

		sendData.version = Profile.version;
		sendData.single = ProtoBufHttp.Instance.single;
		method = "Index.stopNotice";
		postdata = serial<StopnoticeSendBase>(sendData);
	}
	public override void HttpRequestSend()
	{
		getInfoData = deserial<StopnoticeReturnBase>(bytes);
		base.HttpRequestSend();
	}
}
