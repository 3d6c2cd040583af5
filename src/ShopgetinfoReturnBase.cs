using System.Collections.Generic;
using ProtoBuf;


//ShopgetinfoReturnBase
[ProtoContract]
public class ShopgetinfoReturnBase : Data
{
   /// <summary>
   /// Tags 1 to 3: the common reply status.
   /// </summary>
   [ProtoMember(1)]
   public int serverTime;
   [ProtoMember(2)]
   public int ret;
   [ProtoMember(3)]
   public string retmsg;
   /// <summary>
   /// Lists start empty, so an omitted list reads as empty, not null.
   /// </summary>
   [ProtoMember(4)]
   public List<UserGoodsDataBase> userGoods = new List<UserGoodsDataBase>();
   [ProtoMember(5)]
   public UserShopDataBase userShop;
}
