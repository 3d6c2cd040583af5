/*
 * Protobuf-serialized row of the YuanRefreshInfo table, linking a hero id with a second hero
 * field, two integer weights and a worth value, each under a fixed wire tag.
 */
using UnityEngine;
using ProtoBuf;

///<summary>
///table <YuanRefreshInfo>
///</summary>
[ProtoContract]
public class YuanRefreshInfoDataBase : Data {
    [ProtoMember(1)]
    public int id;
    [ProtoMember(2)]
    public int heroId;
    [ProtoMember(3)]
    public int yuanHero;
    [ProtoMember(4)]
    public int freeWeight;
    [ProtoMember(5)]
    public int moneyWeight;
    [ProtoMember(6)]
    public int worth;
}
