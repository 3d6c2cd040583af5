/*
 * Request to upgrade a hero's skill, carrying the header, then the hero id at tag 9 and an int
 * type at tag 10.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//升级技能Send 
//客户端发送的请求参数类
[ProtoContract]
public class HeroupskillSendBase : Data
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
    /// <summary>
    /// type is a plain int, and nothing in this class limits which values may be sent.
    /// </summary>
    [ProtoMember(10)]public int type = default;
}
