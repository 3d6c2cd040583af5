// Stand-in for SimpleJSON (the old single-file JSON library for Unity): a read-only node tree and
// a recursive-descent parser. As in SimpleJSON, a missing key or index gives a node that == null,
// whose string conversion is null and whose AsInt/AsFloat/AsBool are 0/0/false, and ToString of a
// string node includes its quotes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SimpleJSON
{
    public class JSONNode
    {
        public virtual JSONNode this[string key] { get { return JSONMissing.Instance; } }
        public virtual JSONNode this[int index] { get { return JSONMissing.Instance; } }
        public virtual int Count { get { return 0; } }
        public virtual string Value { get { return ""; } }

        public JSONArray AsArray { get { return this as JSONArray; } }

        public float AsFloat
        {
            get { double d; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (float)d : 0f; }
        }

        public int AsInt
        {
            get
            {
                int i;
                if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
                double d;
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
            }
        }

        public bool AsBool
        {
            get
            {
                bool b;
                if (bool.TryParse(Value, out b)) return b;
                double d;
                if (double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d != 0;
                return Value.Length > 0;
            }
        }

        public static implicit operator string(JSONNode node) { return node == null ? null : node.Value; }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && a is JSONMissing) return true;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b) { return !(a == b); }

        public override bool Equals(object obj) { return this == obj; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static JSONNode Parse(string text) { return JSON.Parse(text); }

        internal static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                        break;
                }
            }
            return sb.Append('"').ToString();
        }
    }

    public class JSONArray : JSONNode, IEnumerable<JSONNode>
    {
        internal readonly List<JSONNode> items = new List<JSONNode>();

        public override JSONNode this[int index] { get { return index >= 0 && index < items.Count ? items[index] : JSONMissing.Instance; } }
        public override int Count { get { return items.Count; } }

        public IEnumerator<JSONNode> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        public override string ToString() { return "[" + string.Join(",", items.Select(i => i.ToString())) + "]"; }
    }

    /// <summary>A JSON object (SimpleJSON's JSONClass); this[int] gives the values in order.</summary>
    public class JSONClass : JSONNode
    {
        internal readonly List<KeyValuePair<string, JSONNode>> members = new List<KeyValuePair<string, JSONNode>>();

        public override JSONNode this[string key]
        {
            get
            {
                // Returns the first member with the key, so when a key appears twice in the text
                // this stub gives its first value, whereas SimpleJSON keeps members in a
                // dictionary where the later duplicate replaces the earlier one.
                foreach (var m in members) if (m.Key == key) return m.Value;
                return JSONMissing.Instance;
            }
        }

        public override JSONNode this[int index] { get { return index >= 0 && index < members.Count ? members[index].Value : JSONMissing.Instance; } }
        public override int Count { get { return members.Count; } }

        public override string ToString() { return "{" + string.Join(",", members.Select(m => Quote(m.Key) + ":" + m.Value)) + "}"; }
    }

    /// <summary>A string, number or true/false, kept as its text.</summary>
    public class JSONData : JSONNode
    {
        readonly string text;
        readonly bool isString;

        internal JSONData(string text, bool isString) { this.text = text; this.isString = isString; }

        public override string Value { get { return text; } }
        public override string ToString() { return isString ? Quote(text) : text; }
    }

    /// <summary>What a missing key or index, or a JSON null, gives: it == null.</summary>
    sealed class JSONMissing : JSONNode
    {
        internal static readonly JSONMissing Instance = new JSONMissing();
        public override string ToString() { return ""; }
    }

    public static class JSON
    {
        /// <summary>Parses a JSON text; null for empty text. Throws FormatException on malformed text.</summary>
        public static JSONNode Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            int pos = 0;
            JSONNode node = ParseValue(text, ref pos);
            SkipSpace(text, ref pos);
            if (pos < text.Length) throw Error(text, pos);
            return node;
        }

        static void SkipSpace(string s, ref int pos) { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }

        static FormatException Error(string s, int pos) { return new FormatException("JSON: unexpected text at " + pos + " in " + (s.Length > 80 ? s.Substring(0, 80) + "..." : s)); }

        static void Expect(string s, ref int pos, char c)
        {
            SkipSpace(s, ref pos);
            if (pos >= s.Length || s[pos] != c) throw Error(s, pos);
            pos++;
        }

        static JSONNode ParseValue(string s, ref int pos)
        {
            SkipSpace(s, ref pos);
            if (pos >= s.Length) throw Error(s, pos);
            char c = s[pos];
            if (c == '{')
            {
                var obj = new JSONClass();
                pos++;
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == '}') { pos++; return obj; }
                while (true)
                {
                    SkipSpace(s, ref pos);
                    if (pos >= s.Length || s[pos] != '"') throw Error(s, pos);
                    string key = ParseString(s, ref pos);
                    Expect(s, ref pos, ':');
                    obj.members.Add(new KeyValuePair<string, JSONNode>(key, ParseValue(s, ref pos)));
                    SkipSpace(s, ref pos);
                    if (pos < s.Length && s[pos] == ',') { pos++; continue; }
                    Expect(s, ref pos, '}');
                    return obj;
                }
            }
            if (c == '[')
            {
                var arr = new JSONArray();
                pos++;
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == ']') { pos++; return arr; }
                while (true)
                {
                    arr.items.Add(ParseValue(s, ref pos));
                    SkipSpace(s, ref pos);
                    if (pos < s.Length && s[pos] == ',') { pos++; continue; }
                    Expect(s, ref pos, ']');
                    return arr;
                }
            }
            if (c == '"') return new JSONData(ParseString(s, ref pos), true);
            // A bare token: number, true, false or null.
            int start = pos;
            while (pos < s.Length && ",]}:".IndexOf(s[pos]) < 0 && !char.IsWhiteSpace(s[pos])) pos++;
            string token = s.Substring(start, pos - start);
            double d;
            if (token == "null") return JSONMissing.Instance;
            if (token == "true" || token == "false" || double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return new JSONData(token, false);
            throw Error(s, start);
        }

        static string ParseString(string s, ref int pos)
        {
            var sb = new StringBuilder();
            pos++;
            while (pos < s.Length)
            {
                char c = s[pos++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                if (pos >= s.Length) break;
                char e = s[pos++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (pos + 4 > s.Length) throw Error(s, pos);
                        sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber));
                        pos += 4;
                        break;
                    default: sb.Append(e); break;
                }
            }
            throw Error(s, pos);
        }
    }
}
