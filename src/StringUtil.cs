/// <summary>
/// String helpers for Lua.
/// </summary>
public static class StringUtil
{
	/// <summary>Replaces each "{n}" in str with args[n]; other text is left as it is.</summary>
	public static string Substitution(string str, params object[] args)
	{
		if (str == null)
		{
			return string.Empty;
		}
		for (int i = 0; args != null && i < args.Length; i++)
		{
			str = str.Replace("{" + i + "}", args[i] == null ? string.Empty : args[i].ToString());
		}
		return str;
	}
}
