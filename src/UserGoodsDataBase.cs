/*
 * Protobuf-net message for one goods entry in a shop, with its sale state.
 */
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class UserGoodsDataBase : Data
{
    public UserGoodsDataBase()
    {
    }

    [ProtoMember(1)]
    public int shopType;

    [ProtoMember(2)]
    public int shopId;

    [ProtoMember(3)]
    public int goodsId;

    [ProtoMember(4)]
    public int goodsNum;

    [ProtoMember(5)]
    public int saleState;

    /// <summary>
    /// Joins the shopType and shopId field names with an underscore.
    /// </summary>
    public static readonly string PRIMARY_KEY = "shopType_shopId";
}
