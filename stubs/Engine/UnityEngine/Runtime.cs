// Stand-ins for Unity's runtime statics: Time (advanced by EngineHost.Step), Application (an
// Android device whose data folder the host sets), PlayerPrefs (kept in a file in that folder),
// Debug, Screen, Input (with KeyCode), LayerMask, SystemInfo.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            frameCount++;
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        static string dataFolder;

        /// <summary>
        /// Always Android in this stub, whatever machine runs it, while Unity reports the platform
        /// actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = 30;
        /// <summary>
        /// A fixed answer in this stub, while Unity reports the device's actual connection state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        /// <summary>The device's writable data folder. The host sets it (the stand-in's own setter).</summary>
        public static string persistentDataPath
        {
            get { return dataFolder ?? (dataFolder = Path.Combine(Path.GetTempPath(), "game-data")); }
            set { dataFolder = value; }
        }

        /// <summary>The installed application's folder; here a folder inside the data folder.</summary>
        public static string dataPath { get { return Path.Combine(persistentDataPath, "app"); } }

        /// <summary>The last address OpenURL was asked to open, and whether Quit was called (for the host).</summary>
        public static string lastOpenedURL { get; private set; }
        public static bool quitRequested { get; private set; }

        /// <summary>
        /// Only records the address and logs it, where Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { lastOpenedURL = url; Debug.Log("OpenURL " + url); }
        /// <summary>Ends the program; first OnApplicationPause(true) reaches the running behaviours, as when the app leaves the screen.</summary>
        public static void Quit()
        {
            if (quitRequested) return;
            quitRequested = true;
            EngineHost.Broadcast("OnApplicationPause", true);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                loadedFrom = FilePath;
                values = new Dictionary<string, string>();
                if (File.Exists(loadedFrom))
                    foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) { char c = s[++i]; sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c); }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each set rewrites the whole file at once, where Unity holds changes in memory until Save
        /// or quit.
        /// </summary>
        static void Set(string key, string value) { Values[key] = value; Save(); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

        public static string GetString(string key, string defaultValue = "")
        {
            string v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int v;
            return int.TryParse(GetString(key, null), out v) ? v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            float v;
            return float.TryParse(GetString(key, null), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            var sb = new StringBuilder();
            foreach (var pair in Values) sb.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }
    }

    public static class Debug
    {
        /// <summary>Where log lines go; the host may point it elsewhere (the stand-in's own field).</summary>
        public static TextWriter output = Console.Error;

        public static void Log(object message) { output.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { output.WriteLine("Warning: " + message); }
        public static void LogError(object message) { output.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { output.WriteLine("Exception: " + exception); }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
        /// <summary>
        /// Only stores the numbers and ignores fullscreen, while Unity's width and height are
        /// read-only and follow the display.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Input
    {
        /// <summary>The pointer position in screen pixels; the host moves it when it clicks.</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>Whether the pointer is down, went down or came up this frame; the host sets them (the stand-in's own setters).</summary>
        public static bool buttonHeld, buttonDown, buttonUp;

        /// <summary>
        /// Only button 0 can ever read as pressed here, where Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && buttonHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }

        /// <summary>The keys that went down this frame; the host presses them (the stand-in's own field).</summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    /// <summary>Escape is also the phone's back key.</summary>
    public enum KeyCode { Escape = 27 }

    public struct LayerMask
    {
        /// <summary>
        /// A fixed name table in this stub, while Unity reads layer names from the project's
        /// settings.
        /// </summary>
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "mask", "Actors", "UIForward" };

        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }

        public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            // Derived here from the machine name, while Unity takes the identifier from the
            // device.
            get { return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
        }
    }
}
