/// <summary>
/// signin
/// </summary>
public class SignInInfoData : SignInInfoDataBase
{
    public SignInInfoData()
    {
    }
    
	/// <summary>
	/// Builds the reward item from the row's type, rewerdID and num.
	/// </summary>
	public ItemData GetRewardItem()
	{
		return ItemData.CreateFrom(type, rewerdID, num);
	}  
}
