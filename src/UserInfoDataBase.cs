/*
 * Protobuf-net message with a user's id, name, image url, level, union and talent fields;
 * UserFightNumDataBase and UserHuarongdaoDataBase nest it.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserInfoDataBase:Data
{
    public UserInfoDataBase()
    {
    }

    [ProtoMember(1)]
    public int userId;

    [ProtoMember(2)]
    public string name;

    [ProtoMember(3)]
    public string imgurl;

    [ProtoMember(4)]
    public int level;

    [ProtoMember(5)]
    public int unionId;

    [ProtoMember(6)]
    public string unionName;

    [ProtoMember(7)]
    public int summonerSkillDefault;

    [ProtoMember(8)]
    public int talentPoint;
}
