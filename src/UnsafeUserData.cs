/// <summary>
/// unsafe_user
/// </summary>
public class UnsafeUserData : UnsafeUserDataBase
{
    /// <summary>
    /// Adds nothing to UnsafeUserDataBase; the constructor does no extra work.
    /// </summary>
    public UnsafeUserData()
    {
    }

	
}
