/*
 * Protobuf-net reply that bundles forty-nine repeated tables at tags 1 to 49, each a list of its
 * own DataBase element type. Unlike the other replies in this document, it has no serverTime, ret
 * or retmsg fields. Every list is created empty at construction, so a message missing any table
 * still decodes to an empty list, never null. protobuf-net appends decoded items to the existing
 * list instead of replacing it.
 */
using System.Collections.Generic;
using ProtoBuf;


//GetconstinfoReturnBase
[ProtoContract]
public class GetconstinfoReturnBase : Data
{
   /// <summary>
   /// Tags, not member names or their order in the class, define the wire format; renumbering or
   /// reusing a tag makes the other side read the data into the wrong list or drop it, so a new
   /// table needs a fresh number above 49.
   /// </summary>
   [ProtoMember(1)]
   public List<AchievementInfoDataBase> AchievementInfo = new List<AchievementInfoDataBase>();
   [ProtoMember(2)]
   public List<AchievementRewardInfoDataBase> AchievementRewardInfo = new List<AchievementRewardInfoDataBase>();
   [ProtoMember(3)]
   public List<ChallengeInfoDataBase> ChallengeInfo = new List<ChallengeInfoDataBase>();
   [ProtoMember(4)]
   public List<ChallengeChapterInfoDataBase> ChallengeChapterInfo = new List<ChallengeChapterInfoDataBase>();
   [ProtoMember(5)]
   public List<ChallengeDropInfoDataBase> ChallengeDropInfo = new List<ChallengeDropInfoDataBase>();
   [ProtoMember(6)]
   public List<ChallengeNpcInfoDataBase> ChallengeNpcInfo = new List<ChallengeNpcInfoDataBase>();
   [ProtoMember(7)]
   public List<ChargeInfoDataBase> ChargeInfo = new List<ChargeInfoDataBase>();
   [ProtoMember(8)]
   public List<ChestInfoDataBase> ChestInfo = new List<ChestInfoDataBase>();
   [ProtoMember(9)]
   public List<CorpLevelInfoDataBase> CorpLevelInfo = new List<CorpLevelInfoDataBase>();
   [ProtoMember(10)]
   public List<DescriptionInfoDataBase> DescriptionInfo = new List<DescriptionInfoDataBase>();
   [ProtoMember(11)]
   public List<EffectsInfoDataBase> EffectsInfo = new List<EffectsInfoDataBase>();
   [ProtoMember(12)]
   public List<EquipInfoDataBase> EquipInfo = new List<EquipInfoDataBase>();
   [ProtoMember(13)]
   public List<EquipAttributeInfoDataBase> EquipAttributeInfo = new List<EquipAttributeInfoDataBase>();
   [ProtoMember(14)]
   public List<EquipEnchantInfoDataBase> EquipEnchantInfo = new List<EquipEnchantInfoDataBase>();
   [ProtoMember(15)]
   public List<EquipFormationInfoDataBase> EquipFormationInfo = new List<EquipFormationInfoDataBase>();
   /// <summary>
   /// Each list is written as repeated entries under its tag; an empty list writes nothing, and on
   /// decode it stays as the empty list created here.
   /// </summary>
   [ProtoMember(16)]
   public List<ErrorMessagesInfoDataBase> ErrorMessagesInfo = new List<ErrorMessagesInfoDataBase>();
   [ProtoMember(17)]
   public List<GoodsInfoDataBase> GoodsInfo = new List<GoodsInfoDataBase>();
   [ProtoMember(18)]
   public List<GuildInfoDataBase> GuildInfo = new List<GuildInfoDataBase>();
   [ProtoMember(19)]
   public List<GuildBossAwardInfoDataBase> GuildBossAwardInfo = new List<GuildBossAwardInfoDataBase>();
   [ProtoMember(20)]
   public List<HeroInfoDataBase> HeroInfo = new List<HeroInfoDataBase>();
   [ProtoMember(21)]
   public List<HeroRankInfoDataBase> HeroRankInfo = new List<HeroRankInfoDataBase>();
   [ProtoMember(22)]
   public List<HeroStarInfoDataBase> HeroStarInfo = new List<HeroStarInfoDataBase>();
   [ProtoMember(23)]
   public List<HuarongAwardInfoDataBase> HuarongAwardInfo = new List<HuarongAwardInfoDataBase>();
   [ProtoMember(24)]
   public List<MidasInfoDataBase> MidasInfo = new List<MidasInfoDataBase>();
   /// <summary>
   /// Decoding into an instance that already holds data merges by appending, so reusing one object
   /// across two replies would leave every table with both sets of rows.
   /// </summary>
   [ProtoMember(25)]
   public List<PostInfoDataBase> PostInfo = new List<PostInfoDataBase>();
   [ProtoMember(26)]
   public List<SevenDaysInfoDataBase> SevenDaysInfo = new List<SevenDaysInfoDataBase>();
   [ProtoMember(27)]
   public List<SignInInfoDataBase> SignInInfo = new List<SignInInfoDataBase>();
   [ProtoMember(28)]
   public List<SkillInfoDataBase> SkillInfo = new List<SkillInfoDataBase>();
   [ProtoMember(29)]
   public List<SkillActionInfoDataBase> SkillActionInfo = new List<SkillActionInfoDataBase>();
   [ProtoMember(30)]
   public List<SkillBuffInfoDataBase> SkillBuffInfo = new List<SkillBuffInfoDataBase>();
   [ProtoMember(31)]
   public List<SkillBuffEffectInfoDataBase> SkillBuffEffectInfo = new List<SkillBuffEffectInfoDataBase>();
   [ProtoMember(32)]
   public List<SkillDamageInfoDataBase> SkillDamageInfo = new List<SkillDamageInfoDataBase>();
   /// <summary>
   /// Each element type is encoded as a nested message under its tag, so only its own contract
   /// decides which fields it holds.
   /// </summary>
   [ProtoMember(33)]
   public List<SkillJsonInfoDataBase> SkillJsonInfo = new List<SkillJsonInfoDataBase>();
   [ProtoMember(34)]
   public List<SummonerSkillLevelInfoDataBase> SummonerSkillLevelInfo = new List<SummonerSkillLevelInfoDataBase>();
   [ProtoMember(35)]
   public List<SummonerSkillOpenInfoDataBase> SummonerSkillOpenInfo = new List<SummonerSkillOpenInfoDataBase>();
   [ProtoMember(36)]
   public List<SummonerriftAwardInfoDataBase> SummonerriftAwardInfo = new List<SummonerriftAwardInfoDataBase>();
   [ProtoMember(37)]
   public List<SystemOpenInfoDataBase> SystemOpenInfo = new List<SystemOpenInfoDataBase>();
   [ProtoMember(38)]
   public List<TalentInfoDataBase> TalentInfo = new List<TalentInfoDataBase>();
   [ProtoMember(39)]
   public List<TalentLevelInfoDataBase> TalentLevelInfo = new List<TalentLevelInfoDataBase>();
   [ProtoMember(40)]
   public List<TaskInfoDataBase> TaskInfo = new List<TaskInfoDataBase>();
   [ProtoMember(41)]
   public List<VipInfoDataBase> VipInfo = new List<VipInfoDataBase>();
   /// <summary>
   /// Members may be reordered or regrouped in this class without changing the encoding, as long as
   /// each keeps its tag number and list element type.
   /// </summary>
   [ProtoMember(42)]
   public List<VoiceInfoDataBase> VoiceInfo = new List<VoiceInfoDataBase>();
   [ProtoMember(43)]
   public List<CircusAwardInfoDataBase> CircusAwardInfo = new List<CircusAwardInfoDataBase>();
   [ProtoMember(44)]
   public List<YuanInitialInfoDataBase> YuanInitialInfo = new List<YuanInitialInfoDataBase>();
   [ProtoMember(45)]
   public List<YuanRefreshInfoDataBase> YuanRefreshInfo = new List<YuanRefreshInfoDataBase>();
   [ProtoMember(46)]
   public List<ExclusiveAttributeInfoDataBase> ExclusiveAttributeInfo = new List<ExclusiveAttributeInfoDataBase>();
   [ProtoMember(47)]
   public List<ExclusiveLevelInfoDataBase> ExclusiveLevelInfo = new List<ExclusiveLevelInfoDataBase>();
   [ProtoMember(48)]
   public List<WorldBossAwardInfoDataBase> WorldBossAwardInfo = new List<WorldBossAwardInfoDataBase>();
   /// <summary>
   /// Tag 49 is the highest number used here, and tags 1 to 49 are all taken with no gaps.
   /// </summary>
   [ProtoMember(49)]
   public List<WorldBossExtraInfoDataBase> WorldBossExtraInfo = new List<WorldBossExtraInfoDataBase>();
   
}
