/*
 * Protobuf-net message for one huarongdao entry: nested user info and fight data, a hero string,
 * and settlement results under tags 6 to 9.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserHuarongdaoDataBase : Data
{
    public UserHuarongdaoDataBase()
    {
    }

    [ProtoMember(1)]
    public int id;

    /// <summary>
    /// When a nested message is absent from the stream, this field stays null after deserializing.
    /// </summary>
    [ProtoMember(2)]
    public UserInfoDataBase userInfo;

    [ProtoMember(3)]
    public FightDataDataBase fightData;

    [ProtoMember(4)]
    public string vsHeroStr;//那对战时的英雄阵容

    [ProtoMember(5)]
    public int reward;

    //结算
    [ProtoMember(6)]
    public int goldNum;//奖励金币数量
    [ProtoMember(7)]
    public int dragonCoin;//奖励龙币数量
    [ProtoMember(8)]
    public int chestId;//奖励宝物ID
    [ProtoMember(9)]
    public int isWin;//是否胜利

    public static readonly string PRIMARY_KEY = "id";
}
