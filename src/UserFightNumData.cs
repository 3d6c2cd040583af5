/// <summary>
/// Fight-count record that adds only a parameterless constructor to its base.
/// </summary>
public class UserFightNumData : UserFightNumDataBase
{
	public UserFightNumData() { }
}
