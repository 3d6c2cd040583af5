using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//获取矿场信息Return 
//服务器返回的属性数据类
[ProtoContract]
public class MinegetinfoReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*矿场信息*/
    [ProtoMember(4)]public List<MineDataBase> mineList = new List<MineDataBase>();
    /*用户信息*/
    [ProtoMember(5)]public UserMineDataBase userMine = default;
    /*矿战日志*/
    [ProtoMember(6)]public List<UserMineLogDataBase> userMineLog = new List<UserMineLogDataBase>();
}
