/*
 * Request for upgrading a hero's equipment. Protobuf-net writes each field under its tag number,
 * so tags 9 to 11 carry the hero, the slot and the materials after the header at tags 1 to 8.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//升级装备Send 
//客户端发送的请求参数类
[ProtoContract]
public class HeroupequipSendBase : Data
{
    /// <summary>
    /// Tag numbers, not names or field order, set the wire layout, so renumbering changes what the
    /// other side reads.
    /// </summary>
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    [ProtoMember(9)]public int heroId = default;
    /*位置*/
    [ProtoMember(10)]public int position = default;
    /*材料*/
    [ProtoMember(11)]public string materialStr = default;
}
