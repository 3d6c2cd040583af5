/*
 * Decides whether the type 1 or type 3 draw is free and records a draw once it is made. Type 1 is
 * free while times_1 is below MAX_TIMES and its cooldown has passed, and type 3 only needs its
 * cooldown to pass. refresh reads whether the draw was paid from whichever tavern UI is active.
 */
using UnityEngine;

/// <summary>
/// 酒馆的用户数据 
/// </summary>
public class UserTavernData : UserTavernDataBase {
	public bool isFree() {
		if(isPay(1) == 0) {
			return true;
		}
		if(isPay(3) == 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// 是否可以免费抽取
	/// </summary>
	/// <param name="buyType">抽卡类型</param>
	/// <returns>0-免费；1-收费</returns>
	public int isPay(int buyType) {
		int now = TimeUtil.GetNowInt();
		if(buyType == 1) {
			if(times_1 < MAX_TIMES) {
				// The comparison is strict, so at exactly lastTime_1 + CD_TIME_1 the draw still
				// costs.
				if(lastTime_1 + CD_TIME_1 < now) {
					return 0;
				}
			}
		}
		if(buyType == 3) {
			if(lastTime_3 + CD_TIME_3 < now) {
				return 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// Seconds left on the cooldown; the value is negative once it has passed, and 0 for other
	/// types.
	/// </summary>
	public float getTimeCount(int buyType) {
		int now = TimeUtil.GetNowInt();
		if(buyType == 1) {
			return lastTime_1 + CD_TIME_1 - now;
		}
		if(buyType == 3) {
			return lastTime_3 + CD_TIME_3 - now;
		}
		return 0;
	}

	public void refresh(int buyType) {
		bool istirple = false;
		int pay;
		if(MainGame.instance.LanguageType == 2) {
			pay = TavernUI2.Instance.pay;
		} else {
			pay = TavernUI.Instance.pay;
		}
		if(pay == 0) {
			int nowtime = TimeUtil.GetNowInt();
			if(buyType == 1) {
				times_1++;
				lastTime_1 = nowtime;
			}
			if(buyType == 3) {
				//获得单抽抽卡日期
				lastTime_3 = nowtime;
				istirple = true;
			}
		}
		// istirple is set only by a free type-3 draw, so times_3 counts paid type-3 draws, and
		// lastTime_3 restarts only on free ones.
		if(buyType == 3 && istirple == false) {
			times_3++;
		}


		if(buyType == 3 && pay == 1) {
			firstPayType3 = 1;
		}
		if(buyType == 4) {
			firstPayType4 = 1;
		}
	}
}
