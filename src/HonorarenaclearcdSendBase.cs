/*
 * Request to clear the arena cooldown, made of the header alone; the cost comes back in the
 * matching return class.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//竞技场清除cdSend 
//客户端发送的请求参数类
[ProtoContract]
public class HonorarenaclearcdSendBase : Data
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
