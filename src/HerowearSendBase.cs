/*
 * Request to put equipment on a hero or take it off, sending hero id, slot position and equipment
 * id after the header.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//穿脱装备Send 
//客户端发送的请求参数类
[ProtoContract]
public class HerowearSendBase : Data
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
    /// Hero, position and equipId at tags 9 to 11 together pick which slot of which hero changes.
    /// </summary>
    [ProtoMember(9)]public int heroId = default;
    /*位置*/
    [ProtoMember(10)]public int position = default;
    /*装备Id*/
    [ProtoMember(11)]public int equipId = default;
}
