/*
 * Tracks paid shop refreshes for shop types 1 to 6, each with its own count and last-payment time,
 * and prices the next refresh from that count. Counts reset once the stored time falls on another
 * day. Types outside 1 to 6 read as 0 and cannot be set.
 */
using UnityEngine;

public class UserShopData : UserShopDataBase {

    /// <summary>
    /// Cost of the next refresh, indexed by how many refreshes were already paid today: after 3
    /// paid refreshes the next costs refreshycost[3], which is 100.
    /// </summary>
    public static readonly int[] refreshycost = new int[] {50,50,100,100,200,200,200,500};

    public void refreshCDTimes()
    {
        // Resetting through setPaynumByType also stamps the current time, so the day check passes
        // again until the next day.
        if (!TimeUtil.IsSameDay(payLastTime_1))
        {
            setPaynumByType(1, 0);
        }
        if (!TimeUtil.IsSameDay(payLastTime_2))
        {
            setPaynumByType(2, 0);
        }
        if (!TimeUtil.IsSameDay(payLastTime_3))
        {
            setPaynumByType(3, 0);
        }
        if (!TimeUtil.IsSameDay(payLastTime_4))
        {
            setPaynumByType(4, 0);
        }
        if (!TimeUtil.IsSameDay(payLastTime_5))
        {
            setPaynumByType(5, 0);
        }
        if (!TimeUtil.IsSameDay(payLastTime_6))
        {
            setPaynumByType(6, 0);
        }
    }

    /// <summary>
    /// 获取刷新消耗道具
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public ItemData getCostItem(int type)
    {
        //获取类型的刷新次数
        int yuanbaosum = getRefreshCost(type);
        // Types 1 to 3, and any unlisted value, pay in gold; types 4, 5 and 6 use their own
        // currencies.
        int costtype = (int)ItemInfoData.ITEMTYPE.GOLD;

        if(type == 5)
        {
            costtype = (int)ItemInfoData.ITEMTYPE.STORESCORE;
        }
        else if(type == 4)
        {
            //公会
            costtype = (int)ItemInfoData.ITEMTYPE.GUILDSCORE;
        }
        else if (type == 6)
        {
            //武装精粹
            costtype = 112;
        }

        // The amount is negative, as a cost to be deducted.
        ItemData costItem = ItemData.CreateFrom(costtype, 0, -yuanbaosum);
        return costItem;
    }
    /// <summary>
    /// 获取刷新消耗
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int getRefreshCost(int type)
    {
        int payrtftimes = getPaynumByType(type);

        // Eight or more paid refreshes all cost 500.
        if (payrtftimes >= refreshycost.Length)
        {
            //异常
            return 500;
        }
        else
        {
            return refreshycost[payrtftimes];
        }
    }

    public int getPaynumByType(int type)
    {
        if (type == 1)
        {
            return payRefreshNum_1;
        }
        if (type == 2)
        {
            return payRefreshNum_2;
        }
        if (type == 3)
        {
            return payRefreshNum_3;
        }
        if (type == 5)
        {
            return payRefreshNum_5;
        }
        if (type == 4)
        {
            return payRefreshNum_4;
        }

        if (type == 6)
        {
            return payRefreshNum_6;
        }

        return 0;
    }

    /// <summary>
    /// Every count update made here, not only a reset, moves the last-payment time to now.
    /// </summary>
    public void setPaynumByType(int mType,int num)
    {
        switch (mType)
        {
            case 1:
                payRefreshNum_1 = num;
                payLastTime_1 = TimeUtil.GetNowInt();
                break;
            case 2:
                payRefreshNum_2 = num;
                payLastTime_2 = TimeUtil.GetNowInt();
                break;
            case 3:
                payRefreshNum_3 = num;
                payLastTime_3 = TimeUtil.GetNowInt();
                break;
            case 5:
                payRefreshNum_5 = num;
                payLastTime_5 = TimeUtil.GetNowInt();
                break;
            case 4:
                payRefreshNum_4 = num;
                payLastTime_4 = TimeUtil.GetNowInt();
                break;
            case 6:
                payRefreshNum_6 = num;
                payLastTime_6 = TimeUtil.GetNowInt();
                break;
        }
    }
}
