/*
 * Request for mine information using the header alone; the reply holds the mine list, the user's
 * mine data and the battle log.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//获取矿场信息Send 
//客户端发送的请求参数类
[ProtoContract]
public class MinegetinfoSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
}
