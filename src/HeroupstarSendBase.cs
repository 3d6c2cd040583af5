/*
 * Request to raise a hero's star level; its fields match the rank request tag for tag, so only the
 * class type tells the two apart.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//升星Send 
//客户端发送的请求参数类
[ProtoContract]
public class HeroupstarSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    [ProtoMember(9)]public int heroId = default;
}
