using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//升级技能Return 
//服务器返回的属性数据类
[ProtoContract]
public class HeroupskillReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
}
