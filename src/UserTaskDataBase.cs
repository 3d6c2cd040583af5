/*
 * Protobuf-net message for one task's progress: a type, a completion type, two ints var1 and var2,
 * a completion count, a finish flag and a level limit, keyed by taskId.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserTaskDataBase:Data
{
    public UserTaskDataBase()
    {
    }

    [ProtoMember(1)]
    public int taskId;

    [ProtoMember(2)]
    public int taskType;

    [ProtoMember(3)]
    public int completeType;

    [ProtoMember(4)]
    public int var1;

    [ProtoMember(5)]
    public int var2;

    [ProtoMember(6)]
    public int completions;

    [ProtoMember(7)]
    public int isFinish;

    [ProtoMember(8)]
    public int limitLevel;

    public static readonly string PRIMARY_KEY = "taskId";
}
