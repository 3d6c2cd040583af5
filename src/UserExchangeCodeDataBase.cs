/*
 * Protobuf-net message holding a cdkey string with its batch number and an int ct, keyed by batch.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserExchangeCodeDataBase : Data
{
    public UserExchangeCodeDataBase()
    {
    }

    [ProtoMember(1)]
    public int batch;

    [ProtoMember(2)]
    public string cdkey;

    [ProtoMember(3)]
    public int ct;

    public static readonly string PRIMARY_KEY = "batch";
}
