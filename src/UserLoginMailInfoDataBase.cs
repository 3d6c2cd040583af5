/*
 * Protobuf-net message for one login mail entry: an id, a start and end time, a login time and a
 * count, keyed by id.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserLoginMailInfoDataBase : Data
{
    public UserLoginMailInfoDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int startTime;

    [ProtoMember(3)]
    public int endTime;

    [ProtoMember(4)]
    public int loginTime;

    [ProtoMember(5)]
    public int num;

    public static readonly string PRIMARY_KEY = "id";
}
