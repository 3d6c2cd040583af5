/// <summary>
/// midas
/// </summary>
public class MidasInfoData : MidasInfoDataBase
{
    /// <summary>
    /// Adds nothing to MidasInfoDataBase; the constructor does no extra work.
    /// </summary>
    public MidasInfoData()
    {
    }
    
}
