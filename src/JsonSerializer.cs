using System;
using System.Collections;
using System.Globalization;
using System.Text;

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
		int pos = 0;
		try
		{
			object value = ParseValue(json, ref pos);
			SkipSpace(json, ref pos);
			return pos == json.Length ? value : null;
		}
		catch (FormatException)
		{
			return null;
		}
	}

	private static void SkipSpace(string s, ref int pos)
	{
		while (pos < s.Length && char.IsWhiteSpace(s[pos]))
		{
			pos++;
		}
	}

	private static void Expect(string s, ref int pos, char c)
	{
		SkipSpace(s, ref pos);
		if (pos >= s.Length || s[pos] != c)
		{
			throw new FormatException("'" + c + "' expected at " + pos);
		}
		pos++;
	}

	private static object ParseValue(string s, ref int pos)
	{
		SkipSpace(s, ref pos);
		if (pos >= s.Length)
		{
			throw new FormatException("value expected at " + pos);
		}
		char c = s[pos];
		if (c == '{')
		{
			Hashtable table = new Hashtable();
			pos++;
			SkipSpace(s, ref pos);
			if (pos < s.Length && s[pos] == '}')
			{
				pos++;
				return table;
			}
			while (true)
			{
				SkipSpace(s, ref pos);
				string key = ParseString(s, ref pos);
				Expect(s, ref pos, ':');
				table[key] = ParseValue(s, ref pos);
				SkipSpace(s, ref pos);
				if (pos < s.Length && s[pos] == ',')
				{
					pos++;
					continue;
				}
				Expect(s, ref pos, '}');
				return table;
			}
		}
		if (c == '[')
		{
			ArrayList list = new ArrayList();
			pos++;
			SkipSpace(s, ref pos);
			if (pos < s.Length && s[pos] == ']')
			{
				pos++;
				return list;
			}
			while (true)
			{
				list.Add(ParseValue(s, ref pos));
				SkipSpace(s, ref pos);
				if (pos < s.Length && s[pos] == ',')
				{
					pos++;
					continue;
				}
				Expect(s, ref pos, ']');
				return list;
			}
		}
		if (c == '"')
		{
			return ParseString(s, ref pos);
		}
		if (Word(s, ref pos, "true"))
		{
			return true;
		}
		if (Word(s, ref pos, "false"))
		{
			return false;
		}
		if (Word(s, ref pos, "null"))
		{
			return null;
		}
		int start = pos;
		while (pos < s.Length && "+-0123456789.eE".IndexOf(s[pos]) >= 0)
		{
			pos++;
		}
		string num = s.Substring(start, pos - start);
		long l;
		if (long.TryParse(num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
		{
			return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
		}
		double d;
		if (num.Length > 0 && double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
		{
			return d;
		}
		throw new FormatException("value expected at " + start);
	}

	private static bool Word(string s, ref int pos, string word)
	{
		if (string.CompareOrdinal(s, pos, word, 0, word.Length) != 0)
		{
			return false;
		}
		pos += word.Length;
		return true;
	}

	private static string ParseString(string s, ref int pos)
	{
		if (pos >= s.Length || s[pos] != '"')
		{
			throw new FormatException("string expected at " + pos);
		}
		StringBuilder sb = new StringBuilder();
		pos++;
		while (pos < s.Length)
		{
			char c = s[pos++];
			if (c == '"')
			{
				return sb.ToString();
			}
			if (c != '\\')
			{
				sb.Append(c);
				continue;
			}
			if (pos >= s.Length)
			{
				break;
			}
			char e = s[pos++];
			switch (e)
			{
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 't': sb.Append('\t'); break;
				case 'u':
					if (pos + 4 > s.Length)
					{
						throw new FormatException("bad \\u escape at " + pos);
					}
					sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
					pos += 4;
					break;
				default: sb.Append(e); break;
			}
		}
		throw new FormatException("unterminated string");
	}
}
