/*
 * Protobuf-net message holding an invite code, the code used, and two reward strings.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserInviteCodeDataBase : Data
{
    public UserInviteCodeDataBase()    {    }

    [ProtoMember(1)]
    public string code;

    [ProtoMember(2)]
    public string useCode;

    [ProtoMember(3)]
    public string level10Reward;

    [ProtoMember(4)]
    public string level30Reward;

    public static readonly int LEVEL_REWARD_MAX = 10;
    /// <summary>
    /// Nothing in this class checks code against this length.
    /// </summary>
    public static readonly int CODE_LEN = 16;
}
