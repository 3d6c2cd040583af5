// Stands in for NGUI's UITooltip as this project modified it: a settable static MInstance that
// Show(text) writes to, a Start() subclasses call through base.Start(), and an overridable Update()
// that fades the tooltip's widgets in while it has text and out when it has none.
using UnityEngine;

public class UITooltip : MonoBehaviour
{
    public static UITooltip MInstance;

    [SerializeField] protected UILabel text;
    [SerializeField] protected float appearSpeed = 10f;

    protected float mTarget;
    protected float mCurrent;
    protected UIWidget[] mWidgets;

    void Awake() { MInstance = this; }

    void OnDestroy() { if (MInstance == this) MInstance = null; }

    protected virtual void Start()
    {
        mWidgets = GetComponentsInChildren<UIWidget>(true);
        SetAlpha(0f);
    }

    protected virtual void Update()
    {
        if (mCurrent == mTarget) return;
        mCurrent = Mathf.Lerp(mCurrent, mTarget, Time.unscaledDeltaTime * appearSpeed);
        if (Mathf.Abs(mCurrent - mTarget) < 0.001f) mCurrent = mTarget;
        SetAlpha(mCurrent * mCurrent);
    }

    protected virtual void SetAlpha(float val)
    {
        if (mWidgets == null) return;
        foreach (UIWidget w in mWidgets) if (w != null) w.alpha = val;
    }

    /// <summary>Shows the text (fading in), or hides the tooltip when it is null or empty.</summary>
    protected virtual void SetText(string tooltipText)
    {
        if (text != null && !string.IsNullOrEmpty(tooltipText))
        {
            mTarget = 1f;
            text.text = tooltipText;
        }
        else mTarget = 0f;
    }

    public static void Show(string tooltipText)
    {
        if (MInstance != null) MInstance.SetText(tooltipText);
    }
}
