/*
 * Protobuf-net message for one equip slot on a hero.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserEquipDataBase : Data
{
    public UserEquipDataBase()
    {
    }

    [ProtoMember(1)]
    public int heroId;

    [ProtoMember(2)]
    public int equipId;

    [ProtoMember(3)]
    public int position;

    [ProtoMember(4)]
    public int level;

    [ProtoMember(5)]
    public int value;

    /// <summary>
    /// Joins the heroId and position field names with an underscore.
    /// </summary>
    public static readonly string PRIMARY_KEY = "heroId_position";
}
