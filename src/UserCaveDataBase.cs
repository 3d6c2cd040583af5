/*
 * Protobuf-net message for one cave record: counters, a status and an award string.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserCaveDataBase : Data
{
    public UserCaveDataBase()
    {
    }

    [ProtoMember(1)]
    public int count;

    [ProtoMember(2)]
    public int type;

    [ProtoMember(3)]
    public int fid;

    [ProtoMember(4)]
    public int cd;

    [ProtoMember(5)]
    public int status;

    [ProtoMember(6)]
    public string award;

    [ProtoMember(7)]
    public int last;

    /// <summary>
    /// The value matches the name of the type field.
    /// </summary>
    public static readonly string PRIMARY_KEY = "type";
}
