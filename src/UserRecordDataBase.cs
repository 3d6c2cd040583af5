/*
 * Protobuf-net message for a player record: user id, level, normal and elite tollgate ints, then
 * forty-four hero ints, hero1 to hero44. Each hero is a separate int rather than a list, so code
 * that walks them in order has to name each one.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserRecordDataBase : Data
{
    public UserRecordDataBase()
    {
    }

    /// <summary>
    /// userId and level lead the message at tags 1 and 2, the same tags that UserIdsDataBase and
    /// UserFightNumDataBase give them.
    /// </summary>
    [ProtoMember(1)]
    public int userId;

    [ProtoMember(2)]
    public int level;

    [ProtoMember(3)]
    public int normalTollgate;

    [ProtoMember(4)]
    public int eliteTollgate;

    /// <summary>
    /// Hero fields start at tag 5, so hero n is tag n + 4: hero1 is 5, hero20 is 24 and hero44 is
    /// 48.
    /// </summary>
    [ProtoMember(5)]
    public int hero1;

    [ProtoMember(6)]
    public int hero2;

    [ProtoMember(7)]
    public int hero3;

    [ProtoMember(8)]
    public int hero4;

    [ProtoMember(9)]
    public int hero5;

    [ProtoMember(10)]
    public int hero6;

    [ProtoMember(11)]
    public int hero7;

    [ProtoMember(12)]
    public int hero8;

    [ProtoMember(13)]
    public int hero9;

    [ProtoMember(14)]
    public int hero10;

    [ProtoMember(15)]
    public int hero11;

    [ProtoMember(16)]
    public int hero12;

    [ProtoMember(17)]
    public int hero13;

    [ProtoMember(18)]
    public int hero14;

    [ProtoMember(19)]
    public int hero15;

    [ProtoMember(20)]
    public int hero16;

    [ProtoMember(21)]
    public int hero17;

    [ProtoMember(22)]
    public int hero18;

    [ProtoMember(23)]
    public int hero19;

    [ProtoMember(24)]
    public int hero20;

    [ProtoMember(25)]
    public int hero21;

    [ProtoMember(26)]
    public int hero22;

    [ProtoMember(27)]
    public int hero23;

    [ProtoMember(28)]
    public int hero24;

    [ProtoMember(29)]
    public int hero25;

    [ProtoMember(30)]
    public int hero26;

    [ProtoMember(31)]
    public int hero27;

    [ProtoMember(32)]
    public int hero28;

    [ProtoMember(33)]
    public int hero29;

    [ProtoMember(34)]
    public int hero30;

    [ProtoMember(35)]
    public int hero31;

    [ProtoMember(36)]
    public int hero32;

    [ProtoMember(37)]
    public int hero33;

    [ProtoMember(38)]
    public int hero34;

    [ProtoMember(39)]
    public int hero35;

    [ProtoMember(40)]
    public int hero36;

    [ProtoMember(41)]
    public int hero37;

    [ProtoMember(42)]
    public int hero38;

    [ProtoMember(43)]
    public int hero39;

    [ProtoMember(44)]
    public int hero40;

    [ProtoMember(45)]
    public int hero41;

    [ProtoMember(46)]
    public int hero42;

    [ProtoMember(47)]
    public int hero43;

    /// <summary>
    /// The last tag in use is 48; a new member should take 49 or higher so it cannot clash with a
    /// hero tag.
    /// </summary>
    [ProtoMember(48)]
    public int hero44;
}
