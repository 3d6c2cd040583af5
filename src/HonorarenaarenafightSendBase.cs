/*
 * Arena battle request: after the header it sends a board position as x and y, and a string of
 * selected players, at tags 9 to 11.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//竞技场战斗Send 
//客户端发送的请求参数类
[ProtoContract]
public class HonorarenaarenafightSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    /// <summary>
    /// deviceId at tag 4 and device_id at tag 7 are separate fields, so setting one leaves the
    /// other null and unwritten.
    /// </summary>
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    /*位置X*/
    [ProtoMember(9)]public int x = default;
    /*位置Y*/
    [ProtoMember(10)]public int y = default;
    /*选中的3个玩家*/
    [ProtoMember(11)]public string friends = default;
}
