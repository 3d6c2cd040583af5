// Stands in for NGUI's event side: UICamera, UIEventListener, EventDelegate, UIWidgetContainer,
// UIButton, UIToggle and UIInput. Clicks and presses arrive as NGUI's messages (OnPress(bool),
// OnClick) sent to the touched object; UICamera.Click is how the host taps an object.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> list = new List<UICamera>();

    public static GameObject selectedObject;
    public static Vector3 lastWorldPosition;
    public LayerMask eventReceiverMask = -1;

    void Awake()
    {
        if (GetComponent<Camera>() == null) gameObject.AddComponent<Camera>(); // NGUI's [RequireComponent(typeof(Camera))]
        list.Add(this);
    }

    void OnDestroy() { list.Remove(this); }

    /// <summary>Sends a message to the object if it is active (no receiver needed).</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (NGUITools.GetActive(go)) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The stand-in's own addition, for the host: taps the object as NGUI delivers a tap
    /// (OnPress(true), OnPress(false), then OnClick). The object must be active, its collider (if any)
    /// enabled, and, when the scene has UICameras, some active and enabled UICamera must take events
    /// on its layer (cullingMask and eventReceiverMask), so a disabled or masked camera blocks input
    /// as in the game. Returns whether the object was clickable.
    /// </summary>
    public static bool Click(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;
        if (list.Count > 0 && !list.Exists(c => c && c.isActiveAndEnabled && (c.camera.cullingMask & c.eventReceiverMask & (1 << go.layer)) != 0))
            return false;
        selectedObject = go;
        lastWorldPosition = go.transform.position;
        Notify(go, "OnPress", true);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
        return true;
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }
}

/// <summary>NGUI 3.x event delegate: a callback, or a method found by name on a target behaviour.</summary>
public class EventDelegate
{
    public delegate void Callback();

    MonoBehaviour mTarget;
    string mMethodName;
    Callback mCallback;
    public bool oneShot;

    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    public bool Execute()
    {
        if (mCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
            for (Type t = mTarget.GetType(); t != null && mCallback == null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) mCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, m);
            }
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del != null) del.Execute();
            if (i >= list.Count) break;
            if (list[i] != del) continue;
            if (del != null && del.oneShot) list.RemoveAt(i); else i++;
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        EventDelegate del = list.Find(d => d != null && d.mCallback != null && d.mCallback.Equals(callback));
        if (del != null) return del;
        del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }
}

public abstract class UIWidgetContainer : MonoBehaviour { }

public class UIButton : UIWidgetContainer { }

public class UIToggle : UIWidgetContainer
{
    [SerializeField] bool mIsActive;

    public bool value { get { return mIsActive; } set { mIsActive = value; } }

    void OnClick() { if (enabled) value = !value; }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    [SerializeField] protected string mValue = "";
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    /// <summary>The text typed; the label (if any) shows it.</summary>
    public string value
    {
        get { return mValue; }
        set { mValue = value ?? ""; if (label != null) label.text = mValue; }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set { if (value) selection = this; else if (selection == this) selection = null; }
    }

    /// <summary>Fires onSubmit with current set to this input (the host calls it after setting value).</summary>
    public void Submit()
    {
        current = this;
        EventDelegate.Execute(onSubmit);
        current = null;
    }
}
