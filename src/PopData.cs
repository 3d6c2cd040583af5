/// <summary>
/// pop
/// </summary>
public class PopData : PopDataBase
{
    /// <summary>
    /// Adds nothing to PopDataBase; the constructor does no extra work.
    /// </summary>
    public PopData()
    {
    }

	
}
