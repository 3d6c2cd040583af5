/*
 * Request for upgrading a hero's VIP equipment: the header at tags 1 to 8, then hero and slot,
 * with no materials field.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//升级VIP装备Send 
//客户端发送的请求参数类
[ProtoContract]
public class HeroupequipvipSendBase : Data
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
    /// An unset int goes out as 0, which the reader cannot tell apart from an absent field.
    /// </summary>
    [ProtoMember(9)]public int heroId = default;
    /*位置*/
    [ProtoMember(10)]public int position = default;
}
