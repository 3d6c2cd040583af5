/*
 * Protobuf-serialized row of the YuanInitialInfo table, pairing an integer id with a float value.
 */
using UnityEngine;
using ProtoBuf;

///<summary>
///table <YuanInitialInfo>
///</summary>
[ProtoContract]
public class YuanInitialInfoDataBase : Data {
    [ProtoMember(1)]
    public int id;
    [ProtoMember(2)]
    public float num;
}
