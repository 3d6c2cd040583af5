/*
 * Request acting on one mail: mailId and an int action at tags 9 and 10 follow the header, and the
 * reply returns the mail and the changed items.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//收件箱Send 
//客户端发送的请求参数类
[ProtoContract]
public class MailreadSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
    /*邮件Id*/
    [ProtoMember(9)]public int mailId = default;
    /*操作*/
    [ProtoMember(10)]public int action = default;
}
