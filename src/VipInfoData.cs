/*
 * VIP level data that finds the next level's row and the recharge still needed to reach it, and
 * builds a localized multi-line privilege description from the comma-separated desc codes.
 */
using System;
using UnityEngine;

public class VipInfoData : VipInfoDataBase {
    public int[] nums;
    /// <summary>
    /// Reads the logged-in user's VIP row rather than this one, and is true when its tenMopup is
    /// positive.
    /// </summary>
    public bool CanSweep {
        get {
            return Profile.Instance.user.getVip().tenMopup > 0;
        }
    }

    public VipInfoData NextData {
        get {
            // Levels are keyed 0 to Count - 1, so the top level's next data is the top level itself.
            return StaticData.Instance.vipInfoDictionary[Mathf.Min(vipLv + 1, StaticData.Instance.vipInfoDictionary.Count - 1)];
        }
    }

    public float NeedCount {
        // At the top level NextData is the same level, so the result is 0.
        get { return this.NextData.recharge - this.recharge; }
    }

	public string GetVipDesc() {
        // Desc code n reads nums[n - 1], so this order fixes each code's value: code 1 is
        // freeMopup and code 13 is shop3.
        nums = new int[] { freeMopup, strengthBuy, midas, elite, circus, pointBuy, circusCd, tenMopup, quickEnchant, huarong, mysteriou, shop2, shop3 , (int)huarongGain};
        string str = string.Empty;

        VipInfoData tmpInfoData = new VipInfoData();
        // Level 0 finds no previous row, so tmpInfoData becomes null and ExVipLv stays empty.
        StaticData.Instance.vipInfoDictionary.TryGetValue(vipLv - 1, out tmpInfoData);

        string ExVipLv = string.Empty;
        if (tmpInfoData != null)
        {
            ExVipLv = MainGame.instance.LanguageType != LanguageType.Japan ? (vipLv - 1).ToString() : tmpInfoData.JapanVipLv;
        }
        //充值X元，成为传奇VIPXX
        str = str + String.Format(Localization.Get("vipDesDefault1"), recharge) + "\n";
		// The previous-level line appears only for languages other than Japanese and only above
		// level 0.
		if (MainGame.instance.LanguageType != LanguageType.Japan)
		{
			if (vipLv > 0)
			{
				str = str + String.Format(Localization.Get("vipDesDefault2"),ExVipLv) + "\n";
			}
		}
        
        //VIP特权：免费E卡扫荡XX次/刷新新号时间缩短30%/签到返元宝XXX元/日常副本精英怪X%几率/剧情副本掉落X%的几率/竞技场挑战CD缩减为XX秒/购买积分次数增加X次/十次扫荡/一键宝物强化/2号拆解
        string[] tmpStrs = desc.Split(',');

        for (int i = 0; i < tmpStrs.Length; i++)
        {
            // An empty desc splits into one empty entry, which this check skips before int.Parse.
            if (desc == string.Empty)
            {
                continue;
            }
            // Code 14 shows huarongGain scaled by 100 instead of its int-cast nums slot.
            if (int.Parse(tmpStrs[i]) != 14)
            {
                str = str + String.Format(Localization.Get("vipDes"+tmpStrs[i]), nums[int.Parse(tmpStrs[i]) - 1]) + "\n";
            }
            else {
                str = str + String.Format(Localization.Get("vipDes" + tmpStrs[i]), huarongGain*100) + "\n";
            }            
        }      
        return str;
    }
}
