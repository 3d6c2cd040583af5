/*
 * Request to challenge a Huarongdao stage, sending the stage id and the own and enemy lineups as
 * strings at tags 9 to 11.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//华容道挑战Send 
//客户端发送的请求参数类
[ProtoContract]
public class HuarongdaofightSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    /// <summary>
    /// heroStr and vsHeroStr are opaque strings here, and a null one is left out of the message
    /// entirely.
    /// </summary>
    [ProtoMember(8)]public int newHandStep = default;
    /*华容道关卡*/
    [ProtoMember(9)]public int id = default;
    /*华容道上阵英雄*/
    [ProtoMember(10)]public string heroStr = default;
    /*华容道上阵敌方英雄*/
    [ProtoMember(11)]public string vsHeroStr = default;
}
