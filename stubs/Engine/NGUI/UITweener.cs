// Stands in for NGUI's tweens: UITweener, TweenPosition, TweenAlpha and UIPlayTween, plus
// TypewriterEffect (state only). A tween moves a factor 0..1 over `duration` seconds in Update,
// eases it by `method` and, for Style.Once, stops at the end and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    bool mForward = true;

    protected void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        mFactor += (duration > 0f ? 1f / duration : 1000f) * (mForward ? delta : -delta);
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mForward = !mForward; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor(mFactor); mForward = !mForward; }
        }
        if (style != Style.Once || (duration > 0f && mFactor >= 0f && mFactor <= 1f))
        {
            Sample(mFactor, false);
            return;
        }
        mFactor = Mathf.Clamp01(mFactor);
        Sample(mFactor, true);
        enabled = false;
        if (current == this) return;
        UITweener before = current;
        current = this;
        // Callbacks added while these run wait for the next finish, as in NGUI.
        List<EventDelegate> list = onFinished;
        onFinished = new List<EventDelegate>();
        EventDelegate.Execute(list);
        list.AddRange(onFinished);
        onFinished = list;
        current = before;
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn) val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
        else if (method == Method.EaseOut) val = Mathf.Sin(0.5f * Mathf.PI * val);
        else if (method == Method.EaseInOut) val -= Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void PlayForward() { Play(true); }

    public void Play(bool forward)
    {
        mForward = forward;
        enabled = true;
        Update();
    }

    /// <summary>Plays the other way from where the tween is (forward when it is at the start).</summary>
    public void Toggle()
    {
        mForward = mFactor > 0f ? !mForward : true;
        enabled = true;
    }

    /// <summary>Gets or adds a T on the object and restarts it from the beginning over duration seconds.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mForward = true;
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    /// <summary>The alpha of the widget or panel (UIRect) on this object.</summary>
    public float value
    {
        get { UIRect rect = GetComponent<UIRect>(); return rect != null ? rect.alpha : 1f; }
        set { UIRect rect = GetComponent<UIRect>(); if (rect != null) rect.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class UIPlayTween : MonoBehaviour
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }

    public GameObject tweenTarget;
    public bool includeChildren;
    public Direction playDirection = Direction.Forward;

    void OnClick() { if (enabled) Play(true); }

    /// <summary>Plays the target's tweens in playDirection (the other way when forward is false).</summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        if (!NGUITools.GetActive(go)) return;
        int dir = (int)playDirection * (forward ? 1 : -1);
        foreach (UITweener tw in includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>())
            if (dir == 0) tw.Toggle(); else tw.Play(dir > 0);
    }
}

public class TypewriterEffect : MonoBehaviour { }
