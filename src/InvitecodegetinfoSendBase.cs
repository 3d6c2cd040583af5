/*
 * Request for the invite-code data of the user whose id is sent at tag 9 after the header; the
 * reply holds one invite data object.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//获取邀请码信息Send 
//客户端发送的请求参数类
[ProtoContract]
public class InvitecodegetinfoSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    /*用户ID*/
    [ProtoMember(9)]public int userId = default;
}
