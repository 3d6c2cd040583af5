/*
 * Protobuf-net message holding a gift id, a count and a send time.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserGiftDataBase : Data
{
    public UserGiftDataBase()
    {
    }

    [ProtoMember(1)]
    public int giftId;

    [ProtoMember(2)]
    public int num;

    [ProtoMember(3)]
    public int sendTime;

}
