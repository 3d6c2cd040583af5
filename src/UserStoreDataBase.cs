/*
 * Protobuf-net message for one stored item id and its count; nothing here clamps num to MAX_NUM.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserStoreDataBase : Data
{
    public UserStoreDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int num;

    public static readonly string PRIMARY_KEY = "id";

    public static readonly int MAX_NUM = 9999;

}
