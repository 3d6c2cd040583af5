/*
 * Reports a mine battle result: mine id, opponent id, battle report, win value and two hero state
 * strings follow the header at tags 9 to 14.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//矿战胜负Send 
//客户端发送的请求参数类
[ProtoContract]
public class MinefightSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    /// <summary>
    /// The client supplies isWin and the report itself, and this class does no checks on them.
    /// </summary>
    [ProtoMember(8)]public int newHandStep = default;
    /*矿场Id*/
    [ProtoMember(9)]public int mineId = default;
    /*对战玩家Id*/
    [ProtoMember(10)]public int vsId = default;
    /*战报*/
    [ProtoMember(11)]public string report = default;
    /*是否获胜*/
    [ProtoMember(12)]public int isWin = default;
    /*英雄状态*/
    [ProtoMember(13)]public string hero1 = default;
    /*英雄状态*/
    [ProtoMember(14)]public string hero2 = default;
}
