/*
 * Request for the player's arena information, made of the header only; every field starts at its
 * default, so unset strings are null and are not written.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//获取竞技场信息Send 
//客户端发送的请求参数类
[ProtoContract]
public class HonorarenainfoSendBase : Data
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
