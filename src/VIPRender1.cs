/*
 * Renders one entry of the VIP charge list. For a ChargeInfoData, OnDataChange shows its name, a
 * platform-specific price, its icon, a description and a tag flag. For any other data it hides
 * that content and shows the info button instead. VIPPanel reads ChargeData from the tapped cell
 * to start a purchase.
 */
using UnityEngine;

public class VIPRender1 : UIZoomButton {
	private UISprite icon;
	private UILabel namet;
	private UILabel price;
	private UILabel desc;
	private UISprite flag;
	private ChargeInfoData chargeData;
	
	private UIZoomButton infoBN;
	private Transform showSpt;

	/// <summary>
	/// Stays null until a ChargeInfoData is bound.
	/// </summary>
	public ChargeInfoData ChargeData{
		get{
			return chargeData;
		}
	}
	
	protected override void Initialite ()
	{
		base.Initialite ();
		var transform = this.transform;
        infoBN = ObjectUtil.Find<UIZoomButton>("infoBN", transform).GetComponent<UIZoomButton>();
		showSpt = ObjectUtil.Find<Transform>("showSpt", transform).GetComponent<Transform>();
        desc = ObjectUtil.Find<UILabel>("showSpt/desc", transform).GetComponent<UILabel>();
        price = ObjectUtil.Find<UILabel>("showSpt/price", transform).GetComponent<UILabel>();
        namet = ObjectUtil.Find<UILabel>("showSpt/name", transform).GetComponent<UILabel>();
        icon = ObjectUtil.Find<UISprite>("showSpt/itemIcon/icon", transform).GetComponent<UISprite>();
        flag = ObjectUtil.Find<UISprite>("showSpt/flag", transform).GetComponent<UISprite>();
        infoBN = ObjectUtil.Find<UIZoomButton>("infoBN", transform).GetComponent<UIZoomButton>();
        infoBN.gameObject.SetActive(false);
        infoBN.text = Localization.Get("gameruletitle1");
	}
	protected override void OnDataChange(object data){
		if (data is ChargeInfoData) {
			chargeData = data as ChargeInfoData;
			// The flag is hidden first so only the tag rules below can show it.
			flag.gameObject.SetActive (false);
			namet.text = chargeData.name;
			// Platform 2 uses a localized price format; platform 1 picks the currency symbol by
			// language type.
			if (MainGame.instance.platform == 2) {
				price.text = string.Format (Localization.Get ("vipPrice"), chargeData.price);
			} else if (MainGame.instance.platform == 1) {
				if (MainGame.instance.LanguageType == 3) {
					price.text = string.Format ("${0}", chargeData.price);
				} else if (MainGame.instance.LanguageType == 2) {
					price.text = string.Format ("¥{0}", chargeData.price);
				} else if (MainGame.instance.LanguageType == 1) {
					price.text = string.Format ("¥{0}", chargeData.price);
				}
			}
			icon.spriteName = chargeData.icon;
            
            // An entry counts as already bought if either the VIP panel or the type-3 recharge
            // screen reports its num in the recharge records.
            if (VIPPanel.Instance != null && VIPPanel.Instance.GetChargeID(chargeData.num) || RechargeForCHT.Instance != null && RechargeForCHT.Instance.GetChargeID(chargeData.num))
            {
                desc.text = chargeData.desc;
                if (chargeData.tagType == 2)
                {
                    flag.gameObject.SetActive(true);
                }
                
                // 月卡处理
                if (chargeData.type == 3 )
                {
                    // Type 3 entries replace the description with the remaining monthCardTimes
                    // count.
                    desc.text=string.Format(Localization.Get("taskleftnum"),Profile.Instance.userExtend.monthCardTimes);
                }
            }
            else
            {
                // Before purchase the first-purchase text shows and tag types 1 and 2 both show
                // the flag; after purchase only tag type 2 does.
                desc.text = chargeData.firstDesc;
                if (chargeData.tagType == 1 || chargeData.tagType == 2)
                {
                    flag.gameObject.SetActive(true);
                }
            }
			showSpt.gameObject.SetActive (true);
			infoBN.gameObject.SetActive (false);
		} else {
			// Non-charge data, such as the info entry string, shows only the rule button.
			showSpt.gameObject.SetActive (false);
			infoBN.gameObject.SetActive (true);
		}
		base.OnDataChange (data);
	}
	
	protected override void OnCellDestroyed ()
	{
		// Drops the cached child references before the base teardown.
		infoBN=null;
		showSpt=null;
		desc = null;
		price = null;
		base.name = null;
		icon = null;
		flag = null;
		base.OnCellDestroyed ();
	}

}
