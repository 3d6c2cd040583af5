/*
 * Protobuf-net message with four ints for a check-in record; it defines no constants and no key.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserCheckinDataBase : Data
{
    public UserCheckinDataBase()
    {
    }

    [ProtoMember(1)]
    public int month;

    [ProtoMember(2)]
    public int checkin;

    [ProtoMember(3)]
    public int count;

    [ProtoMember(4)]
    public int status;
}
