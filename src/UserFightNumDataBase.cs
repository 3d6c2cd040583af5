/*
 * Protobuf-net message pairing a user's id, level and an int num with nested UserInfoDataBase and
 * FightDataDataBase messages.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserFightNumDataBase : Data
{
    public UserFightNumDataBase()
    {
    }

    [ProtoMember(1)]
    public int userId;

    [ProtoMember(2)]
    public int level;

    [ProtoMember(3)]
    public int num;

    [ProtoMember(4)]
    public UserInfoDataBase userInfo;

    [ProtoMember(5)]
    public FightDataDataBase fightData;
}
