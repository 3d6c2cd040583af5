/// <summary>
/// Exchange-code record that adds only a parameterless constructor to its base.
/// </summary>
public class UserExchangeCodeData : UserExchangeCodeDataBase
{
	public UserExchangeCodeData() { }

	
}
