/*
 * Request for the player at a given arena position: x and y at tags 9 and 10 pick the spot, and
 * the reply carries that player's info and battle data.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//根据位置获取玩家信息Send 
//客户端发送的请求参数类
[ProtoContract]
public class HonorarenaposinfoSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    [ProtoMember(9)]public int x = default;
    [ProtoMember(10)]public int y = default;
}
