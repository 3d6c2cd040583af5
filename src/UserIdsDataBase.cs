/*
 * Protobuf-net message holding four ints: user id, level, server id and group id.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserIdsDataBase : Data
{
    public UserIdsDataBase()
    {
    }

    [ProtoMember(1)]
    public int userId;

    [ProtoMember(2)]
    public int level;

    [ProtoMember(3)]
    public int serverId;

    [ProtoMember(4)]
    public int groupId;
}
