/*
 * Request to buy arena challenge tickets; it holds only the header at tags 1 to 8, so no amount is
 * sent with it.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//竞技场购买挑战券Send 
//客户端发送的请求参数类
[ProtoContract]
public class HonorarenabuySendBase : Data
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
