/*
 * Protobuf-net message for one mail: type, source, title, body, sender, a reward string, send and
 * expiry times, a template id and a status, keyed by id.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserMailDataBase : Data
{
    public UserMailDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int type;

    [ProtoMember(3)]
    public int sourceId;

    [ProtoMember(4)]
    public string title;

    [ProtoMember(5)]
    public string reward;

    [ProtoMember(6)]
    public int sendTime;

    [ProtoMember(7)]
    public string body;

    [ProtoMember(8)]
    public int expTime;

    [ProtoMember(9)]
    public int tplId;

    [ProtoMember(10)]
    public string sender;

    [ProtoMember(11)]
    public int status;

    /// <summary>
    /// This class does not enforce the cap of 50 itself.
    /// </summary>
    public static readonly int MAX_MAIL_NUM = 50;

    public static readonly string PRIMARY_KEY = "id";
}
