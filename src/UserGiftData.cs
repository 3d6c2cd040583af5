/// <summary>
/// Gift record that adds only a parameterless constructor to its base.
/// </summary>
public class UserGiftData : UserGiftDataBase
{
	public UserGiftData() { }
}
