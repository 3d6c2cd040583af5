/*
 * Gives the challenges of one chapter from the static challenge table, filtered by chapter id and,
 * optionally, by type. Each result list is built on the first call and kept in a field. Later
 * calls return that same list, so changes to the static table afterwards are not seen.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChallengeChapterInfoData : ChallengeChapterInfoDataBase {
    private List<ChallengeInfoData> challengesOfId;
    private List<ChallengeInfoData> normals;
    private List<ChallengeInfoData> elites;
    public List<ChallengeInfoData> getChallengeInfoByType(int tabpre = 0) {
        // Type codes are matched as characters of this string: tab 1 selects type 3, and any other
        // tab selects types 1 and 2.
        string arr = "12";
        if (tabpre == 1) {
            arr = "3";
            if (this.elites == null) {
                this.elites = this.getInfoByType(arr);
            }
            return this.elites;
        } else {
            if (this.normals == null) {
                this.normals = this.getInfoByType(arr);
            }
            return this.normals;
        } 
    }
    private List<ChallengeInfoData> getInfoByType(string arr) {
        List<ChallengeInfoData> result = new List<ChallengeInfoData>();
        foreach (ChallengeInfoData info in StaticData.Instance.challengeInfoDictionary.Values) {
            // Matching works by substring on the type's text. For example, type 2 becomes "2",
            // which is found in "12".
            if (info.chapterId == this.id && arr.IndexOf("" + info.type) != -1) {
                result.Add(info);
            }
        }
        return result;
    }

    public List<ChallengeInfoData> getChallengeInfos() {
        if (this.challengesOfId == null) {
            this.challengesOfId = new List<ChallengeInfoData>();
            // Unlike getChallengeInfoByType, this keeps every type in the chapter.
            foreach (var pair in StaticData.Instance.challengeInfoDictionary) {
                if (pair.Value.chapterId == id) {
                    this.challengesOfId.Add(pair.Value);
                }
            }
        }
        return challengesOfId;
    }
}
