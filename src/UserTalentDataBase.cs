/*
 * Protobuf-net message for one talent's level and type on one talent page.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserTalentDataBase : Data
{
    public UserTalentDataBase()
    {
    }

    [ProtoMember(1)]
    public int pageId;

    [ProtoMember(2)]
    public int talentId;

    [ProtoMember(3)]
    public int level;

    [ProtoMember(4)]
    public int type;

    /// <summary>
    /// Joins the pageId and talentId field names with an underscore.
    /// </summary>
    public static readonly string PRIMARY_KEY = "pageId_talentId";
}
