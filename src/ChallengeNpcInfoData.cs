/*
 * Resolves one challenge NPC's ids into static data: its effect text, its dialogue and description
 * strings, its skill records and its icon atlas.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class ChallengeNpcInfoData : ChallengeNpcInfoDataBase {
   
    public string getBinding() {
        return getBindHandler(this.effect);
    }
    public static string getBindHandler(int effect) {
        EffectsInfoData res;
        // An effect id that is not found gives an empty string instead of throwing.
        if (StaticData.Instance.heroEffectDicitonry.TryGetValue(effect, out res)) {
            return res.json;
        }
        return string.Empty;
    }
    public string npcDialogue() {
        return StaticData.Instance.getDescFromId(this.bossTalk);
    }
    public string getDesc() {
        return StaticData.Instance.getDescFromId(this.desc);
    }
    public List<SkillInfoData> getOwnSkills() {
        List<SkillInfoData> result = new List<SkillInfoData>();
        // skillId is a comma-separated list such as "101,102". Each part must parse as an integer
        // and exist in the skill table, or the call throws.
        string[] skillIdstr = this.skillId.Split(',');
        foreach (string subId in skillIdstr) {
            int id = int.Parse(subId);
            result.Add(StaticData.Instance.skillDictionnary[id]);
        }
        return result;
    }

    public UIAtlas getIconAtlas() {
        string atlasname= "npcIconAtlas";
        // Icons whose name contains "hero" load from heroAtlas and all others from npcIconAtlas,
        // both under Resources/atlas.
        if (this.icon.IndexOf("hero") != -1) {
            atlasname = "heroAtlas";
}
        return Resources.Load("atlas/" + atlasname, typeof(UIAtlas)) as UIAtlas;
    }
}
