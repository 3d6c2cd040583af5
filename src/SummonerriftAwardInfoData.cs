/// <summary>
/// summonerrift_award
/// </summary>
public class SummonerriftAwardInfoData : SummonerriftAwardInfoDataBase
{
    public SummonerriftAwardInfoData()
    {
    }

	
	/// <summary>
	/// Uses this award's own id as the challenge key, so both tables share ids.
	/// </summary>
	public ChallengeInfoData GetChallenge()
	{
		return StaticData.Instance.challengeInfoDictionary[id];
	}
    
}
