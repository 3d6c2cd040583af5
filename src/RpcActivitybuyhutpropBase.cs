/*
 * Builds the hut-prop purchase request and decodes its reply. The constructor fills the payload,
 * sets the method name and serializes the payload into postdata. HttpRequestSend decodes bytes
 * into getInfoData and applies serverTime before RpcBase continues.
 */
using ProtoBuf;

    public class RpcActivitybuyhutpropBase : RpcBase
    {
        public ActivitybuyhutpropSendBase sendData;
        public ActivitybuyhutpropReturnBase getInfoData;

        public RpcActivitybuyhutpropBase(int type)
        {
            sendData = new ActivitybuyhutpropSendBase();
            // type is the only purchase-specific field; the rest is client state shared with the
            // other requests.
            sendData.type = type;
            sendData.newHandStep = Profile.newHandStep;
            sendData.deviceId = Profile.deviceId;
            sendData.reconnect = Profile.Instance.getReconnet();
            sendData.version = Profile.version;
            sendData.opc = Profile.opc;
            sendData.single = ProtoBufHttp.Instance.single;
            sendData.package = Profile.package;
            sendData.device_id = Profile.device_id;

            method = "req.activity.buyHutProp";


            postdata = serial<ActivitybuyhutpropSendBase>(sendData);
        }

        public override void HttpRequestSend()
        {
            getInfoData = deserial<ActivitybuyhutpropReturnBase>(bytes);
            TimeUtil.SetServiceTime(getInfoData.serverTime);
            base.HttpRequestSend();
        }
    }
