/*
 * Builds the Profile for each side of a battle report the first time it is asked for, using
 * ColosseumListData.generProfileInfo on the inherited user and fight data, and caches it.
 */
using UnityEngine;

public class BattleReportData : BattleReportDataBase {
    private Profile _info = null;
    private Profile _userinfo = null;
    public Profile getEnemyInfo() {
        if (this._info == null) {
            // The enemy side is built from userInfo2 and fightData2, and the player side from
            // userInfo1 and fightData1.
            this._info = ColosseumListData.generProfileInfo(this.userInfo2, this.fightData2);
        }
        return this._info;
    }
    public Profile getUserInfo() {
        if (this._userinfo == null) {
            this._userinfo = ColosseumListData.generProfileInfo(userInfo1, fightData1);
        }
        return this._userinfo;
    }
}
