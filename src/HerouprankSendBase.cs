/*
 * Request to raise a hero's rank: the header at tags 1 to 8 followed only by the hero id at tag 9.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//升阶Send 
//客户端发送的请求参数类
[ProtoContract]
public class HerouprankSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    /// <summary>
    /// heroId stays 0 until the caller sets it.
    /// </summary>
    [ProtoMember(9)]public int heroId = default;
}
