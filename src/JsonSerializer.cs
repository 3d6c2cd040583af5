using System.Collections;
using System.Text.Json;

/// <summary>
/// Decodes JSON (the phone side's messages to SDK.SDKHandler): an object gives a Hashtable, an
/// array an ArrayList, a string a string, a whole number an int (a long when it does not fit), any
/// other number a double, true/false a bool and null null. Malformed text gives null.
/// </summary>
public static class JsonSerializer
{
	public static object Decode(string json)
	{
		if (json == null)
		{
			return null;
		}
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				return Convert(doc.RootElement);
			}
		}
		catch (JsonException)
		{
			return null;
		}
	}

	private static object Convert(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				Hashtable table = new Hashtable();
				foreach (JsonProperty p in e.EnumerateObject())
				{
					table[p.Name] = Convert(p.Value);
				}
				return table;
			case JsonValueKind.Array:
				ArrayList list = new ArrayList();
				foreach (JsonElement item in e.EnumerateArray())
				{
					list.Add(Convert(item));
				}
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				int i;
				long l;
				if (e.TryGetInt32(out i)) return i;
				if (e.TryGetInt64(out l)) return l;
				return e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
		}
	}
}
