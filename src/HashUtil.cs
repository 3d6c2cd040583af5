using System;
using System.Collections;
using System.Globalization;

/// <summary>
/// Reads a typed value from a Hashtable (e.g. decoded JSON). When the key is there and its value
/// converts, the value is stored and true returned; otherwise the ref value is left as it was. The
/// two-value forms read a list of at least two entries.
/// </summary>
public static class HashUtil
{
	public static bool TryGetValue(Hashtable hs, string key, ref bool value) { return Get(hs, key, ref value); }

	public static bool TryGetValue(Hashtable hs, string key, ref string value) { return Get(hs, key, ref value); }

	public static bool TryGetValue(Hashtable hs, string key, ref int value) { return Get(hs, key, ref value); }

	public static bool TryGetValue(Hashtable hs, string key, ref float value) { return Get(hs, key, ref value); }

	public static bool TryGetValue(Hashtable hs, string key, ref float value, ref float value2) { return Get(hs, key, ref value, ref value2); }

	public static bool TryGetValue(Hashtable hs, string key, ref int value, ref int value2) { return Get(hs, key, ref value, ref value2); }

	private static bool Get<T>(Hashtable hs, string key, ref T value)
	{
		if (hs == null || key == null || !hs.ContainsKey(key))
		{
			return false;
		}
		return Convert(hs[key], ref value);
	}

	private static bool Get<T>(Hashtable hs, string key, ref T value, ref T value2)
	{
		IList list = hs == null || key == null ? null : hs[key] as IList;
		T a = value, b = value2;
		if (list == null || list.Count < 2 || !Convert(list[0], ref a) || !Convert(list[1], ref b))
		{
			return false;
		}
		value = a;
		value2 = b;
		return true;
	}

	private static bool Convert<T>(object o, ref T value)
	{
		try
		{
			value = (T)System.Convert.ChangeType(o, typeof(T), CultureInfo.InvariantCulture);
			return true;
		}
		catch (InvalidCastException) { return false; }
		catch (FormatException) { return false; }
		catch (OverflowException) { return false; }
	}
}
