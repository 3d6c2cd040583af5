/*
 * Request reporting an arena challenge: the target position as x and y, and the win result, follow
 * the header at tags 9 to 11.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//竞技场挑战玩家Send 
//客户端发送的请求参数类
[ProtoContract]
public class HonorarenafightSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    /// <summary>
    /// win is an int taken as the client supplies it; the reply lists changed arena data, honor,
    /// cost and reward.
    /// </summary>
    [ProtoMember(8)]public int newHandStep = default;
    /*位置X*/
    [ProtoMember(9)]public int x = default;
    /*位置Y*/
    [ProtoMember(10)]public int y = default;
    /*战斗胜负*/
    [ProtoMember(11)]public int win = default;
}
