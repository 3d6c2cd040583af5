// Stands in for NGUI's Localization with this project's Language enum. The table is read lazily
// from the TextAsset Resources.Load("Localization") in NGUI's CSV form: a header line
// "KEY,<language>,...", then "key,text,..." lines; the first language column is the one used.
// Fields may be quoted ("a, ""b""" spanning lines) and \n in a text stands for a line break.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
    // Values as MainGame.LanguageType uses them (Global.LANG_TYPE_CHT is 3).
    public enum Language { TaiWan = 3, English = 4, Korea = 5 }

    static Dictionary<string, string> table;

    /// <summary>The text loaded for the key, else the key itself.</summary>
    public static string Get(string key)
    {
        string value;
        return key != null && (table ?? Load()).TryGetValue(key, out value) ? value : key;
    }

    /// <summary>Reads the table; without the file it stays unread, so a file that appears later is still read.</summary>
    static Dictionary<string, string> Load()
    {
        var loaded = new Dictionary<string, string>();
        var asset = Resources.Load("Localization") as TextAsset;
        if (asset == null) return loaded;
        List<List<string>> rows = ReadCsv(asset.text);
        for (int i = 1; i < rows.Count; i++)
            if (rows[i].Count > 1 && rows[i][0].Length > 0)
                loaded[rows[i][0]] = rows[i][1].Replace("\\n", "\n");
        return table = loaded;
    }

    static List<List<string>> ReadCsv(string text)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"') field.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                else quoted = false;
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
            else if (c == '\n' || c == '\r')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                row.Add(field.ToString()); field.Clear();
                rows.Add(row); row = new List<string>();
            }
            else field.Append(c);
        }
        if (field.Length > 0 || row.Count > 0) { row.Add(field.ToString()); rows.Add(row); }
        return rows;
    }
}
