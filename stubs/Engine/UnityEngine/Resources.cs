// Stand-in for UnityEngine.Resources, TextAsset and AssetBundle.
//
// Resources.Load(path) reads files under the Resources folder (Resources.Root, by default
// "Resources" beside the program):
//   <path>.prefab        a screen layout (prefab), in the plain text form below
//   <path>.ogg/.wav/.mp3 a sound: a blank AudioClip, as nothing is played
//   <path>.<any other>   a TextAsset holding the file's bytes (e.g. Local_CHS/GuideMata.json)
// Art that has no file (textures, atlases, sounds, fonts, materials, effects asked for by type)
// loads as a blank placeholder of the asked type; an untyped load of a missing path gives null.
//
// Layout format (one node a line; '#' starts a comment line):
//   <path> [!] [layer=<name>] : <Component> [<Component> ...]
// <path> is the node's path below the prefab's root, "." for the root itself; missing parents are
// created as plain nodes. A '!' after the path makes the node start inactive; layer=<name> puts
// the node on that layer (LayerMask's names; a node's layer is 0 otherwise). Each component is a
// type name, found by name in the loaded assemblies, optionally with values for its fields or
// properties: UILabel(text=Server 1; fontSize=20). A value is text, a number, true/false, an enum
// member name, "x y z" for a Vector3 ("x y z w" for a Vector4), or @<path> for another node of
// the prefab (the node, its Transform or its component of the member's type, as a prefab's object
// references are; a list or array member takes several: @a,@b); ';' separates values and a value
// may be quoted with "".
// Example:
//   .                : UIPanel
//   serverBox        : UIZoomButton BoxCollider
//   serverBox/label  : UILabel(text=serverName)
//   tip !            : UISprite
//
// An AssetBundle file (<name>.data) is a zip archive whose entries are such files, found by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The folder Resources.Load reads (the stand-in's own setting).</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        internal static void ClearCache() { cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            if (!cache.TryGetValue(path, out asset))
            {
                asset = AssetFiles.FromFolder(Root, path);
                if (asset != null) cache[path] = asset;
            }
            return AssetFiles.As(asset, systemTypeInstance, path);
        }

        public static void UnloadAsset(Object assetToUnload) { }

        public static void UnloadUnusedAssets() { }
    }

    public class TextAsset : Object
    {
        byte[] data = new byte[0];

        public TextAsset() { }
        internal TextAsset(string name, byte[] bytes) { this.name = name; data = bytes; }

        public byte[] bytes { get { return data; } }

        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(data);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public override string ToString() { return text; }
    }

    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

        public static AssetBundle CreateFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            var bundle = new AssetBundle { name = Path.GetFileNameWithoutExtension(path) };
            using (ZipArchive zip = ZipFile.OpenRead(path))
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using (var ms = new MemoryStream()) { using (Stream s = e.Open()) s.CopyTo(ms); bundle.entries[e.FullName] = ms.ToArray(); }
                }
            return bundle;
        }

        public Object Load(string name) { return Load(name, typeof(Object)); }

        public Object Load(string name, Type type)
        {
            byte[] data;
            string key = entries.Keys.FirstOrDefault(k => k == name + ".prefab")
                ?? entries.Keys.FirstOrDefault(k => k == name || Path.GetFileNameWithoutExtension(k) == name || Path.GetFileName(k) == name);
            Object asset = null;
            if (key != null && entries.TryGetValue(key, out data))
                asset = key.EndsWith(".prefab") ? AssetFiles.BuildLayout(name, Encoding.UTF8.GetString(data)) : AssetFiles.FromBytes(name, key, data);
            return AssetFiles.As(asset, type, name);
        }

        public void Unload(bool unloadAllLoadedObjects) { entries.Clear(); }
    }

    internal static class AssetFiles
    {
        internal static Object FromFolder(string root, string path)
        {
            string full = Path.Combine(root, path);
            string dir = Path.GetDirectoryName(full);
            if (File.Exists(full + ".prefab"))
                return BuildLayout(Path.GetFileName(path), File.ReadAllText(full + ".prefab", Encoding.UTF8));
            if (!Directory.Exists(dir)) return null;
            string file = File.Exists(full) ? full : Directory.GetFiles(dir, Path.GetFileName(full) + ".*").FirstOrDefault();
            return file == null ? null : FromBytes(Path.GetFileName(path), file, File.ReadAllBytes(file));
        }

        /// <summary>A sound file gives a blank AudioClip (nothing is played here); any other file a TextAsset.</summary>
        internal static Object FromBytes(string name, string fileName, byte[] data)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".ogg" || ext == ".wav" || ext == ".mp3") return new AudioClip { name = name };
            return new TextAsset(name, data);
        }

        /// <summary>Gives the loaded asset as the asked type, or a blank placeholder of that type where it is art that is missing.</summary>
        internal static Object As(Object asset, Type type, string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (asset != null)
            {
                if (type.IsInstanceOfType(asset)) return asset;
                if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
                return null;
            }
            if (type == typeof(Object) || type == typeof(TextAsset)) return null;
            if (type == typeof(GameObject)) return EngineHost.BuildAsset(() => new GameObject(name));
            if (typeof(Component).IsAssignableFrom(type))
                return EngineHost.BuildAsset(() => new GameObject(name).AddComponent(type));
            if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f));
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null) return null;
            var placeholder = (Object)ctor.Invoke(null);
            placeholder.name = name;
            return placeholder;
        }

        internal static GameObject BuildLayout(string rootName, string text)
        {
            return EngineHost.BuildAsset(() =>
            {
                var root = new GameObject(rootName);
                var references = new List<Action>();
                int lineNo = 0;
                foreach (string raw in text.Split('\n'))
                {
                    lineNo++;
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    int colon = line.IndexOf(':');
                    string head = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                    int layerAt = head.IndexOf("layer=");
                    string layer = layerAt < 0 ? null : head.Substring(layerAt + 6).Trim();
                    if (layerAt >= 0) head = head.Substring(0, layerAt).Trim();
                    bool inactive = head.EndsWith("!");
                    string path = head.TrimEnd('!').Trim();
                    GameObject node = path == "." ? root : Node(root.transform, path);
                    if (inactive) node.SetActiveQuiet(false);
                    if (layer != null) node.layer = LayerMask.NameToLayer(layer);
                    if (colon >= 0) AddComponents(node, line.Substring(colon + 1), rootName, lineNo, references);
                }
                foreach (Action resolve in references) resolve();
                return root;
            });
        }

        static GameObject Node(Transform root, string path)
        {
            Transform t = root;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.Find(part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t.gameObject;
        }

        static void AddComponents(GameObject node, string spec, string layout, int lineNo, List<Action> references)
        {
            int i = 0;
            while (i < spec.Length)
            {
                while (i < spec.Length && char.IsWhiteSpace(spec[i])) i++;
                int start = i;
                while (i < spec.Length && !char.IsWhiteSpace(spec[i]) && spec[i] != '(') i++;
                string typeName = spec.Substring(start, i - start);
                if (typeName.Length == 0) break;
                string values = null;
                if (i < spec.Length && spec[i] == '(')
                {
                    int close = ClosingParen(spec, i);
                    values = spec.Substring(i + 1, close - i - 1);
                    i = close + 1;
                }
                Type type = EngineHost.FindType(typeName);
                if (type == null) throw new FormatException(layout + ".prefab line " + lineNo + ": no component type " + typeName);
                Component c = type == typeof(Transform) ? node.transform : node.GetComponent(type) ?? node.AddComponent(type);
                if (values != null) SetValues(c, values, layout, lineNo, references);
            }
        }

        static int ClosingParen(string s, int open)
        {
            bool quoted = false;
            for (int i = open + 1; i < s.Length; i++)
            {
                if (s[i] == '"') quoted = !quoted;
                else if (s[i] == ')' && !quoted) return i;
            }
            throw new FormatException("unclosed ( in " + s);
        }

        static void SetValues(Component c, string values, string layout, int lineNo, List<Action> references)
        {
            foreach (string pair in SplitValues(values))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                string key = pair.Substring(0, eq).Trim(), value = pair.Substring(eq + 1).Trim();
                if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"') value = value.Substring(1, value.Length - 2);
                Type t = c.GetType();
                FieldInfo f = t.GetField(key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                PropertyInfo p = f == null ? t.GetProperty(key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
                if (f == null && (p == null || !p.CanWrite)) throw new FormatException(layout + ".prefab line " + lineNo + ": " + t.Name + " has no " + key);
                Type vt = f != null ? f.FieldType : p.PropertyType;
                Action<object> set = v => { if (f != null) f.SetValue(c, v); else p.SetValue(c, v); };
                if (value.StartsWith("@"))
                {
                    // Another node, found once the whole prefab is built.
                    Transform root = c.transform.root;
                    Type et = vt.IsArray ? vt.GetElementType() : vt.IsGenericType ? vt.GetGenericArguments()[0] : vt;
                    references.Add(() =>
                    {
                        var found = new List<object>();
                        foreach (string target in value.Split(','))
                        {
                            string path = target.Trim().TrimStart('@');
                            Transform t = path == "." ? root : root.Find(path);
                            if (t == null) throw new FormatException(layout + ".prefab line " + lineNo + ": no node " + path);
                            found.Add(et == typeof(GameObject) ? t.gameObject : et == typeof(Transform) ? t : (object)t.GetComponent(et));
                        }
                        if (et == vt) { set(found[0]); return; }
                        Array arr = Array.CreateInstance(et, found.Count);
                        for (int n = 0; n < found.Count; n++) arr.SetValue(found[n], n);
                        set(vt.IsArray ? arr : Activator.CreateInstance(vt, arr));
                    });
                }
                else set(Convert(value, vt));
            }
        }

        static IEnumerable<string> SplitValues(string s)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            foreach (char ch in s)
            {
                if (ch == '"') quoted = !quoted;
                if (ch == ';' && !quoted) { yield return sb.ToString(); sb.Clear(); }
                else sb.Append(ch);
            }
            if (sb.Length > 0) yield return sb.ToString();
        }

        static object Convert(string value, Type type)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (type == typeof(string)) return value;
            if (type.IsEnum) return Enum.Parse(type, value);
            if (type == typeof(Vector3) || type == typeof(Vector4))
            {
                float[] v = value.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(x => float.Parse(x, inv)).ToArray();
                if (type == typeof(Vector4)) return new Vector4(v[0], v[1], v[2], v[3]);
                return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
            }
            return System.Convert.ChangeType(value, type, inv);
        }
    }
}
