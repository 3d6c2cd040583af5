/*
 * Protobuf-net message for one mine log entry. Its first seven fields match
 * UserColosseumLogDataBase in name and tag, but type is tag 8 here and tag 9 there.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserMineLogDataBase : Data
{
    public UserMineLogDataBase()
    {
    }

    [ProtoMember(1)]
    public int uid;

    [ProtoMember(2)]
    public int level;

    [ProtoMember(3)]
    public string name;

    [ProtoMember(4)]
    public string imgurl;

    [ProtoMember(5)]
    public string reportId;

    [ProtoMember(6)]
    public int createTime;

    [ProtoMember(7)]
    public int isWin;

    [ProtoMember(8)]
    public int type;
}
