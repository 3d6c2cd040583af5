/*
 * Protobuf-serialized row of the WorldBossExtraInfo table, where the ProtoMember numbers fix each
 * field's wire tag.
 */
using UnityEngine;
using ProtoBuf;

///<summary>
///table <WorldBossExtraInfo>
///</summary>
[ProtoContract]
public class WorldBossExtraInfoDataBase : Data {
    [ProtoMember(1)]
    public int id;
    [ProtoMember(2)]
    public int hp;
    [ProtoMember(3)]
    public int award;
}
