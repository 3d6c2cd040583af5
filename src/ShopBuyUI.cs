/*
 * Shows a confirm dialog for buying one shop item. refresh fills in the name, price, owned count
 * and, for equipment, the material need. The OK button checks the price, runs RpcShopbuy,
 * refreshes ShopUI and closes.
 */
using UnityEngine;
using System.Collections;

public class ShopBuyUI : BaseShopBuyUI,IModal {
	private UserGoodsData goodsData;
	protected override void Initialite(){
		Initialite(HomeButtonType.SHOW);
		okBtn.Soundtype = 0;
		okBtn.text = Localization.Get("okBN");
	}
	
	protected override void Initialite(HomeButtonType buttonType,string tips = null){
		base.Initialite(buttonType,tips);
	}
	
	public void refresh(UserGoodsData goods){
		goodsData = goods;
		if(goodsData != null){
			nameTxt.text = goodsData.GetName();
			itemIcon.SetIcon(goodsData);
			specText.text = goodsData.GetDesc();
			buyNumText.text = string.Format(Localization.Get("shopbuytip"),goodsData.GetNumber());
			int num = goodsData.getCost();
			// The cost is coloured [FF3311] through fontColorSet when it exceeds what the player
			// owns of the goods' currency type.
			priceTxt.text = Util.fontColorSet(num.ToString(),(num > Profile.Instance.GetOwnNum(goodsData.GetGoodsInfo().type)),"[FF3311]");
			int ownNum = Profile.Instance.GetOwnNum(goodsData.GetItemType(),goodsData.GetID());
			ownNumText.text = string.Format(Localization.Get("packageOwnNumText"),ownNum);
			needText.gameObject.SetActive(false);
			moneyIcon.spriteName = Global.getTypeIcon(goodsData.GetGoodsInfo().type);
			
			// Sub type 6 marks equipment; for it, needText compares the owned count with the
			// system table's materialNum.
			if(goodsData.GetSubType() == 6){//如果是装备的话
				EquipFormationInfoData sysdata = goodsData.getItemInfo().getSysInfoBymId();//得到装备系统表的数据
				if(sysdata != null){
					needText.gameObject.SetActive(true);
					needText.text = string.Format(Localization.Get("shopbuysystip"),ownNum, sysdata.materialNum);
				}
			}
			
		}
	}
	
	protected override void ButtonClickHandler(GameObject go){
		// The base handler runs first for every click.
		base.ButtonClickHandler(go);
		
		if(go.gameObject == okBtn.gameObject){
			// goodsData must already be set by refresh; nothing is bought if CheckPrice fails.
			if(!Profile.Instance.CheckPrice(goodsData.GetGoodsInfo().type, 0, goodsData.getCost())){
				return;
			}
			StartCoroutine(BuyGoods(goodsData));
		}else if(go.gameObject == closeBtn.gameObject){
			UIManager.Close(this);
		}
	}
	
	IEnumerator BuyGoods(UserGoodsData goods){
		yield return StartCoroutine(new RpcShopbuy(goods).execute());
		ShopUI.instance.refresh();
		UIManager.Close(this);
	}
}
