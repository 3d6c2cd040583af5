/*
 * Adds lookups to one challenge record: the player's progress on it, its chapter, the tries left,
 * its drops, its NPCs and its map position. Drops and NPCs are filtered from the static lists on
 * first use and cached. GetSoulDropData, GetChallengeNPCsByStage, getFightGoldAward and
 * GetChallengeNPCWave all work from those cached lists. GetChallengeNPCWave also keeps a cursor,
 * so that repeated calls step through a large NPC set in groups of five.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChallengeInfoData : ChallengeInfoDataBase {
    /// <summary>
    /// When a position is parsed, the full HEIGHT is taken off x and half of HEIGHT is taken off y.
    /// </summary>
    public const float WIDTH = 80;
    public const float HEIGHT = 40;
    /// <summary>
    /// Cursor into the type-filtered NPC list used by GetChallengeNPCWave. It advances by
    /// KAEL_NPC_GROUP_NUM on each call and resets once it reaches KAEL_ALL_NPC_NUM.
    /// </summary>
    int kaelNpcIndex = 0;
    const int KAEL_ALL_NPC_NUM = 75;
    const int KAEL_TOWER_NUM = 1;
    const int KAEL_CRYSTAL_NUM = 1;
    const int KAEL_NPC_GROUP_NUM = 5;
    /// <summary>
    /// Reused buffer: each GetChallengeNPCWave call clears it, so a list returned earlier changes
    /// on the next call.
    /// </summary>
    private List<ChallengeNpcInfoData> kaelNpcWave = new List<ChallengeNpcInfoData>(); 
    public int showDialogueHeroId = 0;
    private List<ChallengeDropInfoData> dropItems;
    private List<ChallengeNpcInfoData> npcs;
    public UserTollgateData getInfo() {
        if (Profile.Instance.userCampaign.campaign == null) {
            return null;
        }
        // Returns null when there is no campaign list or no entry has this challenge's id.
        return Profile.Instance.userCampaign.campaign.Find( (item) => item.id == this.id);
    }

    public ChallengeChapterInfoData GetChapter() {
        return StaticData.Instance.challengeChapterDictionary[chapterId];
    }

    public int GetLeftNum(UserTollgateData info = null) {
        UserTollgateData t = (info != null ? info : this.getInfo());
        // Elite challenges allow 3 tries minus fcount, and with no progress record all 3 remain.
        // Every other type reports 999.
        if (this.type == (int)ECampaignType.ELITE) {
            return t != null ? 3 - t.fcount : 3;
        } else {
            return 999;
        }
    }

    public string roleDialogue() {
        return StaticData.Instance.getDescFromId(this.roleTalk);
    }
    public ItemData GetSoulDropData() {
        List<ChallengeDropInfoData> items = this.GetDropItems();
        for (int i = 0; i < items.Count; i++) {
            var item = items[i].GetItemData();
            // Returns the first shown drop that is a soul potion, or null if there is none.
            if (item.itemType == (int)EItemType.Potion && item.GetSubType() == (int)EPotionType.SOUL) {
                return item;
            }
        }
        return null;
    }
    public List<ChallengeDropInfoData> GetDropItems() {
        if (this.dropItems == null) {
            this.dropItems = new List<ChallengeDropInfoData>();
            foreach (ChallengeDropInfoDataBase item in StaticData.Instance.challengeDropList) {
                // Only entries with isShown equal to 1 are kept.
                if (item.challengeId == this.id && item.isShown == 1) {
                    this.dropItems.Add(Data.CreateObject<ChallengeDropInfoData>(item));
                }
            }
        }
        return this.dropItems;
    }
    public List<ChallengeNpcInfoData> GetChallengeNPCs() {
        if (this.npcs == null) {
            this.npcs = new List<ChallengeNpcInfoData>();
            foreach (ChallengeNpcInfoDataBase npcInfo in StaticData.Instance.challengeNpcList) {
                if (npcInfo.challengId == this.id) {
                    this.npcs.Add(Data.CreateObject<ChallengeNpcInfoData>(npcInfo));
                }
            }
        }
        return this.npcs;
    }
    public List<ChallengeNpcInfoData> GetChallengeNPCsByStage(int st){
        List<ChallengeNpcInfoData> all = GetChallengeNPCs();
        return all.FindAll(delegate(ChallengeNpcInfoData item) {
            return item.stage == st;
        });
    }
    public int getFightGoldAward(int ind) {
        // With gold 300 and 4 NPCs, the average is 75, so ind 2 gives 150 and ind 4 or more gives
        // the full 300. The integer division drops remainders and throws DivideByZeroException
        // when the challenge has no NPCs.
        int averageGold = this.gold / this.GetChallengeNPCs().Count;
        return ind >= this.GetChallengeNPCs().Count ? this.gold : averageGold * ind;
    }

    private List<CampaignItemData> _fightboxList;
    public List<CampaignItemData> FightboxList { get { return _fightboxList; } set { _fightboxList = value; } }
    public List<ChallengeNpcInfoData> GetChallengeNPCWave(int type) {
        this.kaelNpcWave.Clear();
        // NPCs are filtered by type on every call, and a set smaller than KAEL_ALL_NPC_NUM is
        // returned whole.
        List<ChallengeNpcInfoData> all = GetChallengeNPCs().FindAll(delegate(ChallengeNpcInfoData npc) { return npc.type == type;});
        if (all.Count >= KAEL_ALL_NPC_NUM) {
            if (kaelNpcIndex >= KAEL_ALL_NPC_NUM) {
                kaelNpcIndex = 0;
            }
            // Takes five consecutive NPCs starting at the cursor: indices 0–4, then 5–9, and so on
            // up to 70–74. After that the cursor wraps back to 0.
            for (int i = kaelNpcIndex; i < kaelNpcIndex + KAEL_NPC_GROUP_NUM; i++) {
                kaelNpcWave.Add(all[i]);
            }
            kaelNpcIndex += KAEL_NPC_GROUP_NUM;
            return kaelNpcWave;
        }
        return all;
    }

    public bool isNormal() {
        return this.type == (int)ECampaignType.NORMAL || this.type == (int)ECampaignType.SPECIAL;
    }

    public bool isElite() {
        return this.type == (int)ECampaignType.ELITE;
    }

    public int GetFogId() {
        // An empty, null or non-numeric fog value all give 0, because any parse failure is caught.
        if (this.fog == string.Empty) {
            return 0;
        }

        int fogId = 0;
        try
        {
            fogId = int.Parse(this.fog);
        }
        catch
        {
            fogId = 0;
        }

        return fogId;
    }

    public Vector2 GetFogPosition() {
        return this.generPos(this.fogPosition);
    }

    private Vector2 generPos(string str) {
        Vector2 point = Vector2.zero;
        if (!string.IsNullOrEmpty(str)) {
            // Expects the form "x,y". A string without a comma, or with parts that are not
            // numbers, throws.
            string[] pos = str.Split(',');
            point = new Vector2(float.Parse(pos[0]), float.Parse(pos[1]));
        }
        // The offset applies even with no input. For example, "100,60" gives (60, 40), and an
        // empty string gives (-40, -20).
        return new Vector2(point.x - HEIGHT, point.y - HEIGHT/2);
    }
    
    public Vector2 GetPosition() {
        return this.generPos(this.position);
    }
}
