using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//收件箱Return 
//服务器返回的属性数据类
[ProtoContract]
public class MailreadReturnBase : Data
{
    /*服务器时间*/
    [ProtoMember(1)]public int serverTime = default;
    /*返回值*/
    [ProtoMember(2)]public int ret = default;
    /*返回信息*/
    [ProtoMember(3)]public string retmsg = default;
    /*邮件数据*/
    [ProtoMember(4)]public UserMailDataBase mail = default;
    /*异动数据*/
    [ProtoMember(5)]public List<ItemDataBase> item = new List<ItemDataBase>();
}
