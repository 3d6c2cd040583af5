/*
 * Protobuf-net message with an id and two strings, towers and dieHeros, that nothing here parses.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserSummonerRiftDataBase : Data
{
    public UserSummonerRiftDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public string towers;

    [ProtoMember(3)]
    public string dieHeros;

}
