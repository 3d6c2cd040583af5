/*
 * Holds one arena entry as a protobuf-net message: a tile position, a type id and the owner's
 * identity, plus four arena constants that are not serialized.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserArenaDataBase:Data
{
    public UserArenaDataBase()
    {
    }

    /// <summary>
    /// The wire format identifies values by tag number, not field name, so tags 1 to 8 must stay as
    /// they are.
    /// </summary>
    [ProtoMember(1)]
    public int tileX;

    [ProtoMember(2)]
    public int tileY;

    [ProtoMember(3)]
    public int typeId;

    [ProtoMember(4)]
    public string playId;

    [ProtoMember(5)]
    public string userName;

    [ProtoMember(6)]
    public string userIcon;

    [ProtoMember(7)]
    public int userLevel;

    [ProtoMember(8)]
    public int serverId;

    public static readonly int REFRESH_INCREASE_CDTIME = 3600;
    public static readonly int CLEAR_CDTIME_COST = 96;
    public static readonly int ROWS_LENGTH = 6;
    public static readonly int COLUMN_LENGTH = 5;
}
