/*
 * Protobuf-net message holding one summoner skill's id and level, keyed by id.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserSummonerSkillDataBase : Data
{
    public UserSummonerSkillDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public int level;

    public static readonly string PRIMARY_KEY = "id";
}
