using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//根据位置获取玩家信息Return 
//服务器返回的属性数据类
[ProtoContract]
public class HonorarenaposinfoReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*用户信息*/
    [ProtoMember(4)]public UserInfoDataBase userInfo = default;
    /*战斗数据*/
    [ProtoMember(5)]public FightDataDataBase fightData = default;
}
