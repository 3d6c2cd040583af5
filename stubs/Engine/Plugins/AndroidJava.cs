// Stand-in for UnityEngine.AndroidJavaClass/AndroidJavaObject and, behind them, the phone side of
// the game's SDK bridge (the Java activity com.unity3d.player.UnityPlayer.currentActivity): a plain
// sign-in and billing stand-in. "Login" answers with op 1, the result and the klsso, klperson and
// uname from PhoneSettings; "Purchase" answers op 6 with result 1 (not paid); "Exit" (the quit
// dialog) is logged; other calls do nothing. Answers are JSON texts sent on a later frame to the
// method SDKHandler of every active scene object that has one, as the Java side does with
// UnitySendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>What the phone side answers (the stand-in's own settings; defaults from the environment).</summary>
    public static class PhoneSettings
    {
        public static string klsso = Environment.GetEnvironmentVariable("SDK_KLSSO") ?? "local-sso";
        public static string klperson = Environment.GetEnvironmentVariable("SDK_KLPERSON") ?? "local-person";
        public static string uname = Environment.GetEnvironmentVariable("SDK_UNAME") ?? "player";
        public static int loginResult = int.TryParse(Environment.GetEnvironmentVariable("SDK_LOGIN_RESULT"), out int r) ? r : 0;
        public static string purchaseMessage = "The payment was not made.";
    }

    public class AndroidJavaObject : IDisposable
    {
        public virtual void Call(string methodName, params object[] args) { }

        public T GetStatic<T>(string fieldName)
        {
            if (this is AndroidJavaClass c && c.className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)PhoneActivity.Instance;
            throw new InvalidOperationException("No Java field " + fieldName + " here");
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        internal readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }
    }

    /// <summary>The game's activity: answers sign-in and purchase calls.</summary>
    sealed class PhoneActivity : AndroidJavaObject
    {
        internal static readonly PhoneActivity Instance = new PhoneActivity();

        public override void Call(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "Login":
                    if (PhoneSettings.loginResult == 0)
                        PhoneBridge.Send(Json("op", 1, "result", 0, "klsso", PhoneSettings.klsso, "klperson", PhoneSettings.klperson, "uname", PhoneSettings.uname));
                    else
                        PhoneBridge.Send(Json("op", 1, "result", PhoneSettings.loginResult));
                    break;
                case "Purchase":
                    PhoneBridge.Send(Json("op", 6, "result", 1, "msg", PhoneSettings.purchaseMessage));
                    break;
                case "Exit":
                    // The phone's own quit dialog (question, OK, cancel): only logged, nothing is answered.
                    Debug.Log("Phone: Exit " + string.Join(" | ", args));
                    break;
            }
        }

        static string Json(params object[] pairs)
        {
            var sb = new StringBuilder("{");
            for (int i = 0; i < pairs.Length; i += 2)
            {
                if (i > 0) sb.Append(',');
                sb.Append(Quote((string)pairs[i])).Append(':');
                sb.Append(pairs[i + 1] is string s ? Quote(s) : Convert.ToString(pairs[i + 1], System.Globalization.CultureInfo.InvariantCulture));
            }
            return sb.Append('}').ToString();
        }

        static string Quote(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }
    }

    /// <summary>Carries the phone's answers into the scene, each on a frame after the call.</summary>
    sealed class PhoneBridge : MonoBehaviour
    {
        static readonly List<KeyValuePair<int, string>> queue = new List<KeyValuePair<int, string>>();
        static PhoneBridge carrier;

        internal static void Send(string json)
        {
            queue.Add(new KeyValuePair<int, string>(Time.frameCount, json));
            if (carrier == null)
            {
                var go = new GameObject("AndroidPhone");
                go.hideFlags = HideFlags.HideAndDontSave;
                carrier = go.AddComponent<PhoneBridge>();
            }
        }

        void Update()
        {
            foreach (var message in queue.Where(m => m.Key < Time.frameCount).ToArray())
            {
                queue.Remove(message);
                foreach (GameObject go in EngineHost.AllSceneObjects().ToArray())
                    if (go.activeInHierarchy) go.SendMessage("SDKHandler", message.Value, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
