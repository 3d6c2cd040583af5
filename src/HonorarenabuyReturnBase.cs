using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//竞技场购买挑战券Return 
//服务器返回的属性数据类
[ProtoContract]
public class HonorarenabuyReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*花费*/
    [ProtoMember(4)]public int cost = default;
}
