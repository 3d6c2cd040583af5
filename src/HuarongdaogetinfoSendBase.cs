/*
 * Request for Huarongdao data with an int isRefresh at tag 9; the reply returns stage data, the
 * bought count and the last refresh time.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//获取华容道信息Send 
//客户端发送的请求参数类
[ProtoContract]
public class HuarongdaogetinfoSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    /*是否刷新*/
    [ProtoMember(9)]public int isRefresh = default;
}
