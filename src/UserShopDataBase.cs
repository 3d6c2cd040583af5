/*
 * Protobuf-net message holding refresh times, paid refresh counts and last pay times, with each
 * suffix from _1 to _6 grouping one set of fields.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserShopDataBase : Data
{
    public UserShopDataBase()
    {
    }

    /// <summary>
    /// Sets 1 to 5 use tags 1 to 15, with nextRefreshTime_n at tag n and payLastTime_n at tag 2n +
    /// 4, so payLastTime_3 is tag 10.
    /// </summary>
    [ProtoMember(1)]
    public int nextRefreshTime_1;

    [ProtoMember(2)]
    public int nextRefreshTime_2;

    [ProtoMember(3)]
    public int nextRefreshTime_3;

    [ProtoMember(4)]
    public int nextRefreshTime_4;

    [ProtoMember(5)]
    public int nextRefreshTime_5;

    [ProtoMember(6)]
    public int payLastTime_1;

    [ProtoMember(7)]
    public int payRefreshNum_1;

    [ProtoMember(8)]
    public int payLastTime_2;

    [ProtoMember(9)]
    public int payRefreshNum_2;

    [ProtoMember(10)]
    public int payLastTime_3;

    [ProtoMember(11)]
    public int payRefreshNum_3;

    [ProtoMember(12)]
    public int payLastTime_4;

    [ProtoMember(13)]
    public int payRefreshNum_4;

    [ProtoMember(14)]
    public int payLastTime_5;

    [ProtoMember(15)]
    public int payRefreshNum_5;

    [ProtoMember(16)]
    public int specialFindTime_2;

    [ProtoMember(17)]
    public int specialFindTime_3;

    /// <summary>
    /// Set 6 breaks that pattern at tags 18 to 20, and only sets 2 and 3 have a specialFindTime.
    /// </summary>
    [ProtoMember(18)]
    public int payLastTime_6;

    [ProtoMember(19)]
    public int payRefreshNum_6;

    [ProtoMember(20)]
    public int nextRefreshTime_6;
}
