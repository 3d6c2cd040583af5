/*
 * Adds nothing to the base row type beyond an empty constructor.
 */
using ICSharpCode.SharpZipLib.Zip;





/// <summary>
/// global_ranking
/// </summary>
public class GlobalRankingData : GlobalRankingDataBase
{
    public GlobalRankingData()
    {
   	}        
}
