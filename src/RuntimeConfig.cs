/// <summary>
/// Settings that scripts keep for the running session. Lua only calls Clear (on a restart); the
/// C# side keeps no such setting, so there is nothing for it to drop.
/// </summary>
public static class RuntimeConfig
{
	public static void Clear()
	{
	}
}
