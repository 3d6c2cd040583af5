/*
 * Packs the caller's opc with Profile version, package and device_id into a server-list request,
 * then decodes the reply into getInfoData before the base send logic runs.
 */
using System;

public class RpcGetserverlistBase:RpcBase{
	public GetserverlistSendBase sendData;
	public GetserverlistReturnBase getInfoData;

	public RpcGetserverlistBase(string opc){
		sendData = new GetserverlistSendBase();
		// opc comes from the caller here, not from Profile.opc.
		sendData.opc = opc;
		sendData.version = Profile.version;
		sendData.package = Profile.package;
		sendData.device_id = Profile.device_id;
		method = @"Index.getServerList";
		postdata = serial<GetserverlistSendBase>(sendData);
	}
	public override void HttpRequestSend(){
		// No server time is set from this reply.
		getInfoData = deserial<GetserverlistReturnBase>(bytes);
		base.HttpRequestSend();
	}
}
