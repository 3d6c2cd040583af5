// Stands in for NGUI's widgets: UIRect, UIWidget, UIBasicSprite, UISprite, UITexture, UILabel,
// NGUIText, UIPanel, UIAtlas, UIRoot and UIAnchor. They keep their values in serialized fields
// (so prefab layouts and Instantiate carry them); nothing is drawn.
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    public bool autoResizeBoxCollider;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    /// <summary>
    /// No lower bound here, unlike NGUI, which keeps width and height at or above the widget's
    /// minimum size.
    /// </summary>
    public int width { get { return mWidth; } set { mWidth = value; ResizeCollider(); } }
    public int height { get { return mHeight; } set { mHeight = value; ResizeCollider(); } }
    public Pivot rawPivot { get { return mPivot; } set { mPivot = value; ResizeCollider(); } }

    /// <summary>Changing the pivot moves the transform so that the widget stays where it was, as NGUI does.</summary>
    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot == value) return;
            Vector3 before = worldCorners[0];
            mPivot = value;
            Vector3 after = worldCorners[0];
            transform.position += new Vector3(before.x - after.x, before.y - after.y, 0f);
            Vector3 p = transform.localPosition;
            transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
            ResizeCollider();
        }
    }

    /// <summary>Bottom-left, top-left, top-right, bottom-right corners in local space.</summary>
    public Vector3[] localCorners
    {
        get
        {
            Vector2 po = NGUIMath.GetPivotOffset(mPivot);
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
    }

    protected void Start() { ResizeCollider(); }

    void ResizeCollider()
    {
        if (!autoResizeBoxCollider) return;
        BoxCollider box = GetComponent<BoxCollider>();
        if (box == null) return;
        Vector3[] c = localCorners;
        box.center = (c[0] + c[2]) * 0.5f;
        box.size = new Vector3(mWidth, mHeight, 0f);
    }
}

public class UIBasicSprite : UIWidget
{
    [SerializeField] protected float mFillAmount = 1f;
    [SerializeField] protected bool mInvert;

    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
    public bool invert { get { return mInvert; } set { mInvert = value; } }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    [SerializeField] Shader mShader;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
    public Shader shader { get { return mShader; } set { mShader = value; } }

    /// <summary>Sizes the widget to its texture's pixels.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mTexture == null) return;
        width = mTexture.width;
        height = mTexture.height;
    }
}

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] Color mGradientTop = Color.white;
    [SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; } }
    public NGUIText.Alignment alignment { get { return mAlignment; } set { mAlignment = value; } }
    public Color gradientTop { get { return mGradientTop; } set { mGradientTop = value; } }
    public Color gradientBottom { get { return mGradientBottom; } set { mGradientBottom = value; } }

    static readonly Regex Url = new Regex(@"\[url=([^\]]*)\]");

    /// <summary>
    /// The link ([url=...]) at a world position. Without glyph layout this is the label's first link
    /// when the position lies on the label's rectangle, else null.
    /// </summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Vector3 p = transform.InverseTransformPoint(worldPos);
        Vector3[] c = localCorners;
        if (p.x < c[0].x || p.x > c[2].x || p.y < c[0].y || p.y > c[2].y) return null;
        Match m = Url.Match(mText);
        return m.Success ? m.Groups[1].Value : null;
    }
}

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] Vector4 mClipRange;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    /// <summary>The clip rectangle (centre x, y, width, height); zero when the panel does not clip.</summary>
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
}

/// <summary>
/// Holds no texture, material or sprite list here, unlike NGUI's atlas, so a sprite's atlas is only
/// a reference.
/// </summary>
public class UIAtlas : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    /// <summary>
    /// Always manualHeight here, unlike NGUI, where the scaling style and the screen height can
    /// also set the active height.
    /// </summary>
    public int activeHeight { get { return manualHeight; } }

    /// <summary>As NGUI does, scales the root so that its height in pixels is 2 world units.</summary>
    void Update()
    {
        float size = 2f / activeHeight;
        transform.localScale = new Vector3(size, size, size);
    }
}

/// <summary>
/// Does nothing here, unlike NGUI's UIAnchor, which moves its object to a side or corner of a
/// camera or widget.
/// </summary>
public class UIAnchor : MonoBehaviour { }
