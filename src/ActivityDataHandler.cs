/*
 * Decides which activity buttons and badges MainUI shows, using Profile.Instance.userActivity and
 * rechargeActivity. An activity is active when startTime <= now < endTime. Activity type 5 drives
 * btnFirstRecharge, type 9 drives btnNewRecharge, and other active types drive hotActivity. Reward
 * strings are comma-separated "reward|key" entries. getKeyList and getRewardArray parse them, and
 * GetNextRewardID compares the keys with the claimed rewardId list to find the next key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ActivityDataHandler : Data
{
    private static ActivityDataHandler msInstance;
    /// <summary>
    /// Created on first read; the setter can replace the instance or set it back to null.
    /// </summary>
    public static ActivityDataHandler Instance
    {
        get
        {
            if (msInstance == null)
            {
                msInstance = new ActivityDataHandler();
            }
            return msInstance;
        }
        set
        {
            msInstance = value;
        }
    }

    public void SetActivityFlag()
    {
        bool hasNewActivityflag				= false;
        bool showFirstRecharge 				= false;
        bool showNewRecharge				= false;
        bool hasActivtyflag					= false;
        // With no activities, all four flags stay false and MainUI hides every activity button.
        if ((Profile.Instance.userActivity == null) || (Profile.Instance.userActivity.Count == 0))
        {
            if (MainUI.instance != null)
            {
                MainUI.instance.refreshActivity(hasNewActivityflag);
                MainUI.instance.hotActivity.gameObject.SetActive(hasActivtyflag);
                MainUI.instance.btnFirstRecharge.gameObject.SetActive(showFirstRecharge);
                MainUI.instance.btnNewRecharge.gameObject.SetActive(showNewRecharge);
                MainUI.instance.awardBNSort();
            }

            return;
        }

        foreach (ActivityCfgData itemData in Profile.Instance.userActivity)
        {
            // hotActivity is shown when any activity other than types 5 and 9 is active.
            if (itemData.startTime <= TimeUtil.GetNowInt() && itemData.endTime > TimeUtil.GetNowInt() && itemData.type != 5 && itemData.type != 9)
            {
                hasActivtyflag			    = true;
            }

            if (itemData.type == 5)
            {
                if (itemData.startTime <= TimeUtil.GetNowInt() && itemData.endTime > TimeUtil.GetNowInt())
                {
                    showFirstRecharge		= true;
                }

            }
            else if (itemData.type == 9)
            {
                if (itemData.startTime <= TimeUtil.GetNowInt() && itemData.endTime > TimeUtil.GetNowInt())
                {
                    // getRechargeInfoItem never returns null; when no record exists it gives
                    // totalNum 0 and an empty rewardId, which leaves the button visible.
                    if ((getRechargeInfoItem(9).totalNum != 0) && (getRechargeInfoItem(9).rewardId != string.Empty))
                    {
                        showNewRecharge		= false;
                    }
                    else
                    {
                        showNewRecharge		= true;
                    }
                }
            }
            else
            {
                // The "new" badge appears for a started activity whose PlayerPrefs key
                // "hotactivity_<userId>_<aId>" is not 1. Here endTime equal to now still counts.
                if (TimeUtil.GetNowInt() - itemData.startTime >= 0 && itemData.endTime >= TimeUtil.GetNowInt() && PlayerPrefs.GetInt("hotactivity_"+Profile.Instance.user.id+"_" + itemData.aId, 0) != 1)
                {
                    hasNewActivityflag	    = true;
                }
            }
        }

        if (MainUI.instance != null)
        {
            MainUI.instance.refreshActivity(hasNewActivityflag);
            MainUI.instance.hotActivity.gameObject.SetActive(hasActivtyflag);
            MainUI.instance.btnFirstRecharge.gameObject.SetActive(showFirstRecharge);
            if (showFirstRecharge)
            {
                // The first-recharge badge shows while GetNextRewardID finds a key still to claim.
                MainUI.instance.firstRechargeFlag.gameObject.SetActive(GetNextRewardID() != 0);
            }
            MainUI.instance.btnNewRecharge.gameObject.SetActive(showNewRecharge);
            MainUI.instance.awardBNSort();
        }

    }

    public bool FirstRechargeSwitch()
    {
	    List<ActivityCfgData> li                = Profile.Instance.userActivity;
        // Only the first type-5 entry is checked, even if a later one is active.
        ActivityCfgData data				     = li.Find(delegate(ActivityCfgData item)
                                                   {
                                                       return item.type == 5;
                                                   });
        if (data == null)
        {
            return false;
        }

        if (data.startTime <= TimeUtil.GetNowInt() && data.endTime > TimeUtil.GetNowInt())
        {
            return true;
        }

        return false;
    }

    public ActivityCfgData getActivityItem(int type)
    {
        // When several matching entries are active, the last one wins. With none, an empty
        // ActivityCfgData is returned instead of null.
        ActivityCfgData activeItem	            = new ActivityCfgData();
        foreach (ActivityCfgData itemData in Profile.Instance.userActivity)
        {
            if (type == itemData.type && itemData.startTime <= TimeUtil.GetNowInt() && itemData.endTime > TimeUtil.GetNowInt())
            {
                activeItem				        = itemData;
            }
        }
        return activeItem;
    }

    public RechargeActivityData getRechargeInfoItem(int type)
    {
        RechargeActivityData item 		        = null;
        // The last record with the matching type wins.
        foreach (RechargeActivityData itemData in Profile.Instance.rechargeActivity)
        {
            if (type == itemData.type)
            {
                item 					        = itemData;
            }
        }
        if (item == null)
        {
            item 						        = new RechargeActivityData();
            item.totalNum 				        = 0;
            item.type 					        = type;
            item.rewardId 				        = string.Empty;
        }
        return item;
    }

    public List<int> getKeyList(string str)
    {
        // For example, "101|1,102|1,103|2" gives keys [1, 2], in first-seen order. Each entry
        // needs a '|' followed by an integer, or Split indexing or int.Parse throws.
        string[] strList                        = str.Split(',');
        List<int> list 					        = new List<int>();
        for (int i = 0; i < strList.Length; i++)
        {
            int key 					        = int.Parse(strList[i].Split('|')[1]);
            list.Add(key);
        }
        List<int> uniqueKeys 			        = new List<int>();
        for (int j = 0; j < list.Count; j++)
        {
            int key 					        = list[j];
            bool flag 					        = false;
            for (int k = 0; k < uniqueKeys.Count; k++)
            {
                if (uniqueKeys[k] == key)
                {
                    flag 				        = true;
                    break;
                }
            }
            if (!flag)
            {
                uniqueKeys.Add(key);
            }
        }
        return uniqueKeys;
    }

    /// <summary>
    /// For example, with "101|1,102|1,103|2" and key 1 the result is ["101", "102"]. An empty
    /// string gives an empty list.
    /// </summary>
    public List<string> getRewardArray(string totalAward, int key)
    {
        List<string> list				        = new List<string>();
        if (totalAward == string.Empty)
        {
            return list;
        }
        string[] entries = totalAward.Split(',');
        string[] parts;
        for (int i = 0; i < entries.Length; i++)
        {
            string entry				        = entries[i];
            parts 					            = entry.Split('|');
            if (key == int.Parse(parts[1]))
            {
                list.Add(parts[0]);
            }
        }
        return list;
    }

    public int GetNextRewardID()
    {
        List<int> list					        = getKeyList(getActivityItem(5).totalAward);
        RechargeActivityData activityData       = getRechargeInfoItem(5);
        // rewardId lists claimed keys separated by commas, and the last one is taken as the latest
        // claim.
        string[] rewardIds 				        = activityData.rewardId.Split(',');
        int lastRewardId 				        = 0;
        if (activityData.rewardId != string.Empty)
        {
            lastRewardId 				        = int.Parse(rewardIds[rewardIds.Length - 1]);
        }
        // The default is the first key, used when nothing claimed matches a key. For example, with
        // keys [1, 2, 3]: "1,2" gives 3, "1,2,3" gives 0, and "" gives 1.
        int nextRewardId 				        = list[0];
        for (int i = 0; i < list.Count; i++)
        {
            if (lastRewardId == list[i])
            {
                if (i + 1 < list.Count)
                {
                    nextRewardId 		        = list[i + 1];
                }
                else
                {
                    nextRewardId 		        = 0;
                }
            }
        }

        return nextRewardId;
    }
}
