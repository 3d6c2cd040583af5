/*
 * Protobuf-net message holding a hero id and three position ints, keyed by heroId, with level,
 * rank, free-count and price constants that stay off the wire.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserSwornDataBase : Data
{
    public UserSwornDataBase()
    {
    }

    [ProtoMember(1)]
    public int heroId;
    [ProtoMember(2)]
    public int position1;
    [ProtoMember(3)]
    public int position2;
    [ProtoMember(4)]
    public int position3;

    public static readonly int OPEN_LEVEL = 50;
    public static readonly int OPEN_RANK = 6;
    public static readonly int FREE_TIMES = 1;
    public static readonly int PAY_PRICE = 100;
    public static readonly int LOCK_PRICE = 100;
    public static readonly string PRIMARY_KEY = "heroId";

}
