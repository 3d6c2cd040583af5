using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//获取华容道信息Return 
//服务器返回的属性数据类
[ProtoContract]
public class HuarongdaogetinfoReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*用户华容道数据*/
    [ProtoMember(4)]public List<UserHuarongdaoDataBase> userHuarongdao = new List<UserHuarongdaoDataBase>();
    /*已购买次数*/
    [ProtoMember(5)]public int huarongdaoTimes = default;
    /*上次刷新时间*/
    [ProtoMember(6)]public int huarongdaoLastTime = default;
}
