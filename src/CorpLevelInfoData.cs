/*
 * Static helpers over the corps level table, where the number of entries in the table is taken as
 * the top level.
 */
using UnityEngine;

public class CorpLevelInfoData : CorpLevelInfoDataBase {
    public static int GetMaxLevel() {
        return StaticData.Instance.corplevelDictionnary.Count;
    }

    public static CorpLevelInfoData GetLevelInfo(int level) {
        // Levels above the maximum give null, and the experience helpers then return 0. A level at
        // or below the maximum must exist as a key, so level 0 throws unless the table has key 0.
        if (level > GetMaxLevel()) {
            return null;
        }

        CorpLevelInfoData levelInfo = StaticData.Instance.corplevelDictionnary[level];
        return levelInfo;
    }

    public static int GetLevelExpHero(int level) {
        CorpLevelInfoData info = GetLevelInfo(level);
        return info==null?0:info.heroExp;
    }
    public static float GetLevelExpCorps(int level) {
        CorpLevelInfoData info = GetLevelInfo(level);
        return info == null ? 0 : info.exp;
    }

}
