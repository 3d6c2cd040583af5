/*
 * Schedules local push notifications for the current player through SDK.TryPushLocalNotify, one
 * per function whose push flag in the profile reads 0. TryRegisteredALLNotification returns early
 * unless the profile, user, extended data and push flags all exist. It then registers three daily
 * repeating reminders, a one-off skill-point reminder and a one-off tavern reminder.
 * pushskillLimitCheck gates the skill reminder using a PlayerPrefs timestamp that the same method
 * writes.
 */
using System;
using UnityEngine;
using Spark;

public class NoticeMgr : MonoBehaviour
{

    public static void TryRegisteredALLNotification()
    {
        if (Profile.Instance == null)
            return;
        if (Profile.Instance.user == null)
            return;
        if (Profile.Instance.userExtend == null)
            return;
        if (Profile.Instance.userExtend.pushFlag == null)
            return;
        
        if (Profile.Instance.userExtend.getPushFlag(Global.PUSHFUNC_EAT12) == 0)
            SDK.TryPushLocalNotify(Global.PUSHFUNC_EAT12, Localization.Get("corpsfunctip" + Global.PUSHFUNC_EAT12), 12, true);

        if (Profile.Instance.userExtend.getPushFlag(Global.PUSHFUNC_EAT18) == 0)
            SDK.TryPushLocalNotify(Global.PUSHFUNC_EAT18, Localization.Get("corpsfunctip" + Global.PUSHFUNC_EAT18), 18, true);

        if (Profile.Instance.userExtend.getPushFlag(Global.PUSHFUNC_EAT21) == 0)
            SDK.TryPushLocalNotify(Global.PUSHFUNC_EAT21, Localization.Get("corpsfunctip" + Global.PUSHFUNC_EAT21), 21, true);
        string keystrskill = "pushfuncskill";
        bool isAPPSTORE_TW = false;
        // With LanguageType 2 the prefs check is skipped and the skill reminder depends only on
        // its flag and on points not being full.
        if (MainGame.instance.LanguageType == 2)
            isAPPSTORE_TW = true;
        else
            isAPPSTORE_TW = pushskillLimitCheck(keystrskill);
        if (Profile.Instance.userExtend.getPushFlag(Global.PUSHFUNC_SKILL) == 0)
        {
            if (isAPPSTORE_TW && Profile.Instance.user.GetCurSkillPoint() < Profile.Instance.user.skillPointMax)
            {
                // Seconds until skill points are full: max 100, current 97 and a recovery time of
                // 300 give 900.
                int diff = ((int)Profile.Instance.user.skillPointMax - (int)Profile.Instance.user.GetCurSkillPoint()) * UserDataBase.SKILLPOINT_RECOVERY_TIME;//单位秒
                DateTime newDatetime = System.DateTime.Now.AddSeconds(diff);
                PlayerPrefs.SetInt(keystrskill, TimeUtil.DateTimeToInt(newDatetime));
                PlayerPrefs.Save();
                SDK.TryPushLocalNotify(Global.PUSHFUNC_SKILL, Localization.Get("corpsfunctip" + Global.PUSHFUNC_SKILL),newDatetime,false);
            }
        }
        if (Profile.Instance.userExtend.getPushFlag(Global.PUSHFUNC_TAVERN) == 0)
        {
            // Seconds left on the tavern cooldown; a value of 0 or less means it has expired, so
            // nothing is scheduled.
            int diff = Profile.Instance.userTavern.lastTime_3 + UserTavernDataBase.CD_TIME_3 - TimeUtil.GetNowInt();//单位秒
            if (diff > 0)
                SDK.TryPushLocalNotify(Global.PUSHFUNC_TAVERN, Localization.Get("corpsfunctip" + Global.PUSHFUNC_TAVERN), System.DateTime.Now.AddSeconds(diff), false);
        }

    }
    /// <summary>
    /// True when no timestamp is stored, when the stored one is on another day, or, on the same
    /// day, when it is later than MainGame.instance.loginTime.
    /// </summary>
    public static bool pushskillLimitCheck(string keystr)
    {
        bool isRetrue = false;
        if (PlayerPrefs.HasKey(keystr))
        {
            int tempPrefs = PlayerPrefs.GetInt(keystr);
            if (!TimeUtil.IsSameDay(tempPrefs))
                isRetrue = true;
            else
            {
                isRetrue = tempPrefs > MainGame.instance.loginTime;
            }
        }
        else
            isRetrue = true;
        return isRetrue;
    }
}
