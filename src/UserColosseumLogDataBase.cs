/*
 * Protobuf-net message for one colosseum log entry: a user's id, level, name and image, a report
 * id, a time, the result as the int isWin, and rank changes up and down.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserColosseumLogDataBase : Data
{
    public UserColosseumLogDataBase()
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
    public int rankUp;

    [ProtoMember(9)]
    public int type;

    [ProtoMember(10)]
    public int rankDown;
}
