// Stand-in for iTween (the tweening plug-in): each tween is an iTween component on the target that
// interpolates over "time" seconds after "delay", with the ease type, and calls "onupdate" each
// frame and "oncomplete" at the end, by method name (on "onupdatetarget"/"oncompletetarget" or the
// target) or as a delegate. Keys are read case-insensitively and unknown keys are ignored.
// Tweens run on unscaled time: the game's guide stops Time.timeScale and waits on a tween to
// restart it.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutQuad, easeOutCubic, easeOutQuart, easeInOutQuart, easeOutBack, easeInOutBack, easeOutElastic }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Value, Move, Scale, Rotate, Shake }

    Kind kind;
    Hashtable args;
    float duration, delay, elapsed;
    bool started, haveTargets, forward = true, isLocal;
    LoopType loopType;
    Func<float, float> ease;
    Vector3 from, to;      // Move/Scale/Rotate/Shake: transform values; Value: value (x only for floats)
    bool vectorValue, intValue;
    Vector3[] path;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Warms iTween up in Unity; there is nothing to prepare here.</summary>
    public static void Init(GameObject target) { }

    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value, false); }
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
    public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
    public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false); }
    public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake, false); }
    public static void ShakeRotation(GameObject target, Vector3 amount, float time) { ShakeRotation(target, Hash("amount", amount, "time", time)); }

    /// <summary>Stops and removes every tween on the object.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>()) t.Dispose();
    }

    void Dispose() { enabled = false; Destroy(this); }

    static void Launch(GameObject target, Hashtable raw, Kind kind, bool isFrom)
    {
        var args = new Hashtable();
        foreach (DictionaryEntry e in raw) args[e.Key.ToString().ToLowerInvariant()] = e.Value;
        // A new transform tween replaces one of the same kind on the object.
        if (kind != Kind.Value)
            foreach (iTween old in target.GetComponents<iTween>()) if (old.kind == kind) old.Dispose();
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        t.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        t.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        t.isLocal = kind == Kind.Scale || (args.ContainsKey("islocal") ? (bool)args["islocal"] : kind != Kind.Move);
        t.loopType = args["looptype"] is LoopType lt ? lt : args["looptype"] is string ls ? (LoopType)Enum.Parse(typeof(LoopType), ls, true) : LoopType.none;
        t.ease = Ease(args["easetype"]);
        if (isFrom)
        {
            // From: jump to the given value now and tween back to where the object was.
            t.Targets();
            t.Apply(t.to);
            Vector3 swap = t.from; t.from = t.to; t.to = swap;
            t.haveTargets = true;
        }
    }

    static Func<float, float> Ease(object easeType)
    {
        // Without an ease type iTween eases out exponentially.
        if (easeType == null) return p => p >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * p);
        EaseType type = EaseType.linear;
        if (easeType is EaseType e) type = e;
        else if (easeType is string s) Enum.TryParse(s, true, out type);
        const float back = 1.70158f;
        switch (type)
        {
            case EaseType.easeInOutQuad: return p => p < 0.5f ? 2f * p * p : 1f - Sq(-2f * p + 2f) / 2f;
            case EaseType.easeOutCubic: return p => 1f - Mathf.Pow(1f - p, 3f);
            case EaseType.easeOutQuart: return p => 1f - Mathf.Pow(1f - p, 4f);
            case EaseType.easeInOutQuart: return p => p < 0.5f ? 8f * Mathf.Pow(p, 4f) : 1f - Mathf.Pow(-2f * p + 2f, 4f) / 2f;
            case EaseType.easeOutBack: return p => 1f + (back + 1f) * Mathf.Pow(p - 1f, 3f) + back * Sq(p - 1f);
            case EaseType.easeInOutBack:
                const float c = back * 1.525f;
                return p => p < 0.5f ? Sq(2f * p) * ((c + 1f) * 2f * p - c) / 2f : (Sq(2f * p - 2f) * ((c + 1f) * (2f * p - 2f) + c) + 2f) / 2f;
            case EaseType.easeOutElastic:
                return p => p <= 0f ? 0f : p >= 1f ? 1f : Mathf.Pow(2f, -10f * p) * Mathf.Sin((p * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
            default: return p => p;
        }
    }

    static float Sq(float f) { return f * f; }

    // Shakes draw from their own generator so they leave the game's seeded Random sequence alone.
    static readonly System.Random shakeRandom = new System.Random();
    static float Jitter(float amount) { return amount * (float)(shakeRandom.NextDouble() * 2.0 - 1.0); }

    static Vector3 Vec(object v) { return v is Transform t ? t.localPosition : (Vector3)v; }

    Vector3 Current()
    {
        Transform tr = transform;
        switch (kind)
        {
            case Kind.Move: return isLocal ? tr.localPosition : tr.position;
            case Kind.Scale: return tr.localScale;
            default: return isLocal ? tr.localEulerAngles : tr.eulerAngles;
        }
    }

    /// <summary>Reads the start and end values when the tween begins.</summary>
    void Targets()
    {
        if (kind == Kind.Value)
        {
            vectorValue = args["from"] is Vector3;
            intValue = args["from"] is int;
            from = vectorValue ? (Vector3)args["from"] : new Vector3(Convert.ToSingle(args["from"]), 0f, 0f);
            to = vectorValue ? (Vector3)args["to"] : new Vector3(Convert.ToSingle(args["to"]), 0f, 0f);
            return;
        }
        from = to = Current();
        if (kind == Kind.Rotate) to = from + Vec(args["amount"]) * 360f;
        else if (kind == Kind.Shake) to = Vec(args["amount"]);
        else if (args["path"] is Vector3[] points)
        {
            path = points;
            to = points[points.Length - 1];
        }
        else
        {
            object key = kind == Kind.Move ? args["position"] : args["scale"];
            if (key != null) to = Vec(key);
            if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
            if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
            if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
        }
        if (args.ContainsKey("speed") && kind != Kind.Shake)
            duration = Vector3.Distance(from, to) / Convert.ToSingle(args["speed"]);
    }

    void Apply(Vector3 v)
    {
        Transform tr = transform;
        switch (kind)
        {
            case Kind.Move: if (isLocal) tr.localPosition = v; else tr.position = v; break;
            case Kind.Scale: tr.localScale = v; break;
            case Kind.Rotate:
            case Kind.Shake: if (isLocal) tr.localEulerAngles = v; else tr.eulerAngles = v; break;
        }
    }

    Vector3 At(float p)
    {
        float f = ease(p);
        if (kind == Kind.Shake)
        {
            if (p >= 1f) return from;
            float k = 1f - p;
            return from + new Vector3(Jitter(to.x) * k, Jitter(to.y) * k, Jitter(to.z) * k);
        }
        if (path != null) return PathPoint(f);
        return from + (to - from) * f;
    }

    /// <summary>A point along a Catmull-Rom curve through the current position and the path's points.</summary>
    Vector3 PathPoint(float f)
    {
        int n = path.Length;
        Vector3 P(int i) { return i < 0 ? from : path[Mathf.Clamp(i, 0, n - 1)]; }
        float s = Mathf.Clamp(f, 0f, 1f) * (n - 1);
        int i0 = Mathf.Min((int)s, n - 2);
        float u = s - i0;
        Vector3 a = P(i0 - 1), b = P(i0), c = P(i0 + 1), d = P(i0 + 2);
        return 0.5f * ((2f * b) + (c - a) * u + (2f * a - 5f * b + 4f * c - d) * (u * u) + (3f * b - a - 3f * c + d) * (u * u * u));
    }

    void Update()
    {
        // Real iTween advances tweens by Time.deltaTime unless the "ignoretimescale" argument is
        // true; this stub never reads that key and always uses unscaled time.
        float dt = Time.unscaledDeltaTime;
        if (!started)
        {
            delay -= dt;
            if (delay > 0f) return;
            started = true;
            if (!haveTargets) Targets();
            haveTargets = true;
            dt = -delay;
        }
        elapsed += dt;
        float p = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
        Vector3 v = p < 1f || kind == Kind.Shake ? At(forward ? p : 1f - p) : forward ? to : from;
        if (kind != Kind.Value) Apply(v);
        CallBack("onupdate", kind == Kind.Value ? (vectorValue ? v : intValue ? Mathf.RoundToInt(v.x) : (object)v.x) : null);
        if (p < 1f || !enabled) return;
        if (loopType == LoopType.none) Dispose();
        else
        {
            elapsed = 0f;
            if (loopType == LoopType.pingPong) forward = !forward;
        }
        CallBack("oncomplete", null);
    }

    void CallBack(string name, object value)
    {
        object callback = args[name];
        if (callback == null) return;
        if (callback is Delegate d)
        {
            d.DynamicInvoke(d.Method.GetParameters().Length == 0 ? null : new[] { value });
            return;
        }
        GameObject receiver = args[name + "target"] as GameObject ?? gameObject;
        receiver.SendMessage(callback.ToString(), value, SendMessageOptions.DontRequireReceiver);
    }
}
