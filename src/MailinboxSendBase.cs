/*
 * Request for the mailbox list, made of the header only; the reply returns the mails as a list.
 */
using System.Collections;using System.Collections.Generic;
using ProtoBuf;
//邮箱Send 
//客户端发送的请求参数类
[ProtoContract]
public class MailinboxSendBase : Data
{
    [ProtoMember(1)]public string version = default;
    [ProtoMember(2)]public string single = default;
    [ProtoMember(3)]public int reconnect = default;
    [ProtoMember(4)]public string deviceId = default;
    [ProtoMember(5)]public string opc = default;
    [ProtoMember(6)]public string package = default;
    [ProtoMember(7)]public string device_id = default;
    [ProtoMember(8)]public int newHandStep = default;
}
