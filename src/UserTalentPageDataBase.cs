/*
 * Protobuf-net message for one named talent page with three point totals, keyed by id, plus level,
 * starting-point and page-count constants.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserTalentPageDataBase : Data
{
    public UserTalentPageDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public string name;

    [ProtoMember(3)]
    public int points1;

    [ProtoMember(4)]
    public int points2;

    [ProtoMember(5)]
    public int points3;

    public static readonly int OPEN_LEVEL = 15;

    public static readonly int MAX_LEVEL = 50;

    public static readonly int INIT_POINTS = 10;

    /// <summary>
    /// Nothing in this class caps the number of pages at 6.
    /// </summary>
    public static readonly int PAGE_MAX = 6;

    public static readonly string PRIMARY_KEY = "id";
}
