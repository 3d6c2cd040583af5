/*
 * Builds another player's Profile from the user info and fight data in a list entry, and caches
 * it. The static generProfileInfo does the building and is also used by BattleReportData. It
 * copies the basic user fields and converts each fight-data list into a list of user data. It then
 * links them all through SetRoot and recalculates every hero's properties.
 */
using UnityEngine;
using System.Collections.Generic;
public class ColosseumListData : ColosseumListDataBase {
    private Profile _info;
    public Profile getEnemyInfo() {
        if (this._info == null) {
            this._info = generProfileInfo(this.userInfo, this.fightData);
            // When no avatar image is set, the first hero's icon is used as the portrait, and it
            // is written into the cached profile only once.
            if (this._info.user.imgurl == string.Empty && this._info.userHero != null && this._info.userHero.Count > 0) {
                this._info.user.imgurl = this._info.userHero[0].GetheroInfo().icon;
            }
        }
        return this._info;
    }

    public static Profile generProfileInfo(UserInfoDataBase userInfo, FightDataDataBase fightData) {
        Profile t = new Profile();
        t.user = new UserData();
        // A null userInfo leaves the UserData fields at their defaults. fightData must not be
        // null, because its hero and equip lists are read without a check.
        if (userInfo != null) {
            t.user.id = userInfo.userId; ;
            t.user.imgurl = userInfo.imgurl;
            t.user.name = userInfo.name;
            t.user.level = userInfo.level;
            t.user.unionId = userInfo.unionId;
            t.user.unionName = userInfo.unionName;
            t.user.summonerSkillDefault = userInfo.summonerSkillDefault;
            t.user.talentPoint = userInfo.talentPoint;
        }
        t.userHero = Data.CreateList<UserHeroData>(fightData.hero);
        t.userEquip = Data.CreateList<UserEquipData>(fightData.equip);
        // The talent, rune, sworn, sworn-hero and weapon lists stay unset when they are absent,
        // while the summoner skill list falls back to an empty list.
        if (fightData.talentPage != null) {
            t.userTalent = Data.CreateList<UserTalentData>(fightData.talentPage);
        }
        if (fightData.rune != null) {
            t.userRuneList = Data.CreateList<UserRuneData>(fightData.rune);
        }
        if (fightData.summonerSkill != null) {
            t.userummonerSkill = Data.CreateList<UserSummonerSkillData>(fightData.summonerSkill);
        }
        else {
            t.userummonerSkill = new List<UserSummonerSkillData>();
        }
        if (fightData.sworn != null) {
            t.userSworn = Data.CreateList<UserSwornData>(fightData.sworn);
        }
        if (fightData.swornHero != null) {
            t.swornHero = Data.CreateList<UserHeroData>(fightData.swornHero);
        }
        if (fightData.weapon != null) {
            t.userWeapon = Data.CreateList<UserWeaponData>(fightData.weapon);
        }
        t.SetRoot(t.user, t.userHero, t.userEquip, t.userTalent, t.userRuneList, t.userummonerSkill, t.userSworn, t.swornHero, t.userWeapon);
        // Hero properties are calculated only after SetRoot has been given every list of the
        // profile.
        foreach (UserHeroData item in t.userHero) {
            item.CalculateAllProperty();
        }
        return t;
    }
}
