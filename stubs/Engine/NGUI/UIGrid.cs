// Stands in for NGUI's UIGrid, UIScrollView, UIDragScrollView, UIProgressBar, UISlider and
// UIScrollBar: the grid lays its children out in cells; the others keep their state.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;

    bool mReposition;

    /// <summary>Asks for a reposition on the next Update, as NGUI does.</summary>
    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    protected virtual void Start() { Reposition(); enabled = false; }

    protected virtual void Update() { if (mReposition) Reposition(); enabled = false; }

    /// <summary>The children to lay out: active ones only when hideInactive, in the sorting order.</summary>
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || NGUITools.GetActive(t.gameObject)) list.Add(t);
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return list;
    }

    /// <summary>Puts each child at its cell: along the arrangement, a new line every maxPerLine cells.</summary>
    public void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        int x = 0, y = 0, maxX = 0, maxY = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
            maxX = Mathf.Max(maxX, x);
            maxY = Mathf.Max(maxY, y);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        if (pivot == UIWidget.Pivot.TopLeft) return;
        Vector2 po = NGUIMath.GetPivotOffset(pivot);
        int cols = arrangement == Arrangement.Horizontal ? maxX : maxY, rows = arrangement == Arrangement.Horizontal ? maxY : maxX;
        Vector3 shift = new Vector3(Mathf.Lerp(0f, cols * cellWidth, po.x), Mathf.Lerp(-rows * cellHeight, 0f, po.y), 0f);
        foreach (Transform t in list) t.localPosition -= shift;
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical }

    public Movement movement = Movement.Horizontal;
    Vector3 mStartPosition;
    bool mStarted;

    void Awake() { mStartPosition = transform.localPosition; mStarted = true; }

    /// <summary>Moves the contents by delta along the movement axis (no momentum or clipping).</summary>
    public void Scroll(float delta)
    {
        if (!enabled || !NGUITools.GetActive(gameObject)) return;
        transform.localPosition += movement == Movement.Horizontal ? new Vector3(delta, 0f, 0f) : new Vector3(0f, delta, 0f);
    }

    /// <summary>Brings the contents back to where they started.</summary>
    public void ResetPosition() { if (mStarted) transform.localPosition = mStartPosition; }
}

public class UIDragScrollView : MonoBehaviour { }

public class UIProgressBar : UIWidgetContainer
{
    [SerializeField] protected float mValue = 1f;

    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }
