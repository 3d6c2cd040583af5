/*
 * Request to redeem an invite code, sent as a string at tag 9; the reply has only the server time,
 * the result code and the message.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//使用邀请码Send 
//客户端发送的请求参数类
[ProtoContract]
public class InvitecodeusecodeSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    /*使用邀请码*/
    [ProtoMember(9)]public string code = default;
}
