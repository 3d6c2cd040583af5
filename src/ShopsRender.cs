/*
 * Grid cell for one shop item. OnDataChange fills the name, icon, count, price and currency icon
 * from a UserGoodsData. Goods with saleState 1 show the sold-over marker and are grayed. A click
 * opens ShopBuyUI only for goods whose saleState is 0.
 */
using UnityEngine;

public class ShopsRender : UIZoomButton
{
	private UISprite sellover;

	private Transform graybox;

	private UILabel costTxt;

	private UISprite moneyIcon;

	private UILabel nameTxt;

	private UILabel numTxt;

	private UIItemIcon ItemIcon;

	private UIEventListener btnBuyListener;

	private UserGoodsData goodsData;

	/// <summary>
	/// Current gray state, so SetGray is called only when it changes; it starts false, so unsold
	/// goods need no call on first bind.
	/// </summary>
	private bool grayshow;

	protected override void Initialite()
	{
		base.Initialite();
		Transform trans = base.transform;
		sellover = ObjectUtil.Find<UISprite>("sellover", trans).GetComponent<UISprite>();
		graybox = ObjectUtil.Find<Transform>("graybox", trans).GetComponent<Transform>();
		costTxt = ObjectUtil.Find<UILabel>("graybox/costTxt", trans).GetComponent<UILabel>();
		moneyIcon = ObjectUtil.Find<UISprite>("graybox/moneyIcon", trans).GetComponent<UISprite>();
		nameTxt = ObjectUtil.Find<UILabel>("graybox/nameTxt", trans).GetComponent<UILabel>();
		numTxt = ObjectUtil.Find<UILabel>("graybox/numTxt", trans).GetComponent<UILabel>();
		ItemIcon = ObjectUtil.Find<UIItemIcon>("graybox/ItemIcon", trans).GetComponent<UIItemIcon>();
		btnBuyListener = UIEventListener.Get(base.gameObject);
		btnBuyListener.onClick = ButtonClickHandler;
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		// Only saleState 0 opens the buy window; sold-over goods (state 1) ignore the click.
		if (goodsData.saleState == 0)
		{
			UIManager.Open<ShopBuyUI>().refresh(goodsData);
		}
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		if (data != null && data is UserGoodsData)
		{
			goodsData = (data as UserGoodsData);
			nameTxt.text = goodsData.GetName();
			ItemIcon.SetIcon(goodsData);
			numTxt.text = "x" + goodsData.GetNumber();
			int num = goodsData.getCost();
			// Passes a flag that is true when the price exceeds the player's holding of the goods'
			// currency type, together with [FF3311]; example: cost 50 with 30 owned sets the flag.
			costTxt.text = Util.fontColorSet(string.Empty + num, num > Profile.Instance.GetOwnNum(goodsData.GetGoodsInfo().type, 0), "[FF3311]");
			moneyIcon.spriteName = Global.getTypeIcon(goodsData.GetGoodsInfo().type);
			sellover.gameObject.SetActive(goodsData.saleState == 1);
			bool flag = goodsData.saleState == 1;
			sellover.gameObject.SetActive(flag);
			// A reused cell switching between sold and unsold goods updates both the item frame
			// and the icon.
			if (grayshow != flag)
			{
				grayshow = flag;
				Function.SetGray(graybox.gameObject, grayshow);
				Function.SetGray(ItemIcon.gameObject, grayshow);
			}
		}
	}
}
