/// <summary>
/// status
/// </summary>
public class StatusData : StatusDataBase
{
	/// <summary>
	/// Adds nothing to StatusDataBase; the constructor does no extra work.
	/// </summary>
	public StatusData()
    {
    }
    
}
