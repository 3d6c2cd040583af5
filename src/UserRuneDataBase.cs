/*
 * Protobuf-net message for one rune: its own id, a rune id, bind, position, type and quality,
 * keyed by id.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserRuneDataBase : Data
{
    public UserRuneDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int runeid;

    [ProtoMember(3)]
    public int bind;

    [ProtoMember(4)]
    public int pos;

    [ProtoMember(5)]
    public int type;

    [ProtoMember(6)]
    public int quality;

    public static readonly string PRIMARY_KEY = "id";
}
