using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//矿战胜负Return 
//服务器返回的属性数据类
[ProtoContract]
public class MinefightReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*矿战日志*/
    [ProtoMember(4)]public List<UserMineLogDataBase> userMineLog = new List<UserMineLogDataBase>();
}
