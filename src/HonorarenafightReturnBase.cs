using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//竞技场挑战玩家Return 
//服务器返回的属性数据类
[ProtoContract]
public class HonorarenafightReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*改变数据的集合*/
    [ProtoMember(4)]public List<UserArenaDataBase> changData = new List<UserArenaDataBase>();
    /*历史最大的数据集合*/
    [ProtoMember(5)]public List<UserArenaDataBase> bigHonors = new List<UserArenaDataBase>();
    /*荣耀*/
    [ProtoMember(6)]public int honor = default;
    /*花费*/
    [ProtoMember(7)]public int cost = default;
    /*奖励*/
    [ProtoMember(8)]public int reward = default;
}
