/// <summary>
/// exclusive_level
/// </summary>
public class ExclusiveLevelInfoData : ExclusiveLevelInfoDataBase
{
    

    
}
