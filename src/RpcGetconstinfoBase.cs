/*
 * Requests Index.getConstInfo with a body holding only Profile.version, and serializes it in the
 * constructor. HttpRequestSend decodes the reply into getInfoData and then calls the base, without
 * setting the service time.
 */
using UnityEngine;


public class RpcGetconstinfoBase : RpcBase
{
	//function getConstInfo(version)
	public GetconstinfoSendBase sendData;
	public GetconstinfoReturnBase getInfoData;
	public RpcGetconstinfoBase()
	{
		sendData = new GetconstinfoSendBase();
		// The version comes from Profile.version rather than from a constructor parameter.
		sendData.version = Profile.version;
		method = "Index.getConstInfo";
		postdata = serial<GetconstinfoSendBase>(sendData);
	}

	public override void HttpRequestSend()
	{
		getInfoData = deserial<GetconstinfoReturnBase>(bytes);
		// No TimeUtil.SetServiceTime call happens here, so serverTime is not read from this reply.
		base.HttpRequestSend();
	}
}
