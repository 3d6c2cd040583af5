/// <summary>
/// ChallengeInfoData.type: normal stages are types 1 and 2 (2 shows the boss mark), elite 3.
/// </summary>
public enum ECampaignType
{
    NORMAL = 1,
    SPECIAL = 2,
    ELITE = 3
}
