/*
 * Holds shared state and rendering for floating numbers. Subclasses set position, scale, alpha and
 * speed, and UpdatePosition pushes them onto mTrans and every digit sprite. InitDigTex turns the
 * absolute value into one UISprite per digit plus a sign sprite from the manager's atlas, laid out
 * around the center.
 */
using UnityEngine;
using System.Collections.Generic;

public class HudNumberBase {
    protected HudMgr mHudBase;
    protected float mValue;
    protected bool mEnd;
    protected long mHudTime;
    protected Vector2 mPos = Vector2.zero;
    protected Vector2 mSpeed = Vector2.zero;
    protected Vector2 mNormalSpeed = Vector2.zero;
    protected float mAlpha = 1f;
    protected float mScale = 1f;
	protected float letterSpacing;
    
    protected List<DigTex> valTexList = new List<DigTex>();

    public Transform mTrans;

    System.Random rand = new System.Random();

    public HudNumberBase(HudMgr hudBase, float val)
    {
        mHudBase = hudBase;
        // oldValue is read before mValue is set, so it starts at the field default of 0.
        oldValue = mValue;
        mValue = val;
    }

    public float Value
    {
        get { return mValue; }
        set { mValue = value; }
    }

    public bool End
    {
        get { return mEnd; }
        set { mEnd = value; }
    }

    public long HudTime
    {
        set { mHudTime = value; }
    }

    public Vector2 Pos
    {
        get { return mPos; }
    }

    protected float oldValue;
    public float OldValue
    {
        get { return oldValue; }
        set { oldValue = value; }
    }

    public virtual void Update()
    {
    }

    protected void UpdatePosition()
    {
        mTrans.localPosition = mPos;
        mTrans.localScale = Vector3.one * mScale;
        for (int i = 0; i < valTexList.Count; ++i)
        {
            UISprite tex = valTexList[i].tex;
            tex.alpha = mAlpha;
        }
    }
    
    protected Vector2 RandomSpeed(int isUp)
    {
        // The angle lies in [0, π], so the returned unit vector points upward when isUp is 1 and
        // downward when it is -1.
        float random = (float)rand.NextDouble() * Mathf.PI;
        float y = isUp * Mathf.Sin(random);
        Vector2 speed = new Vector2(Mathf.Cos(random), y);
        speed.Normalize();
        return speed;
    }

    protected virtual void InitHudData()
    {
    }

    protected virtual void InitHudValueRes()
    {
    }

    protected void InitDigTex(string resArr, string addPre = "")
    {
        int value = (int)Mathf.Abs(mValue);
        int dig = 0;

        // The value is truncated to an int, and digits come least significant first; for example,
        // 305 adds 5, 0, 3 and then the sign. A magnitude below 1 gets only the sign sprite.
        for ( ; value != 0; value /= 10)
        {
            dig = value % 10;
            AddValTexList(resArr + dig);
        }
        AddValTexList(resArr + (mValue > 0 ? "+" : "-"));

		float width = 0;
		foreach (DigTex digTex in valTexList) {
			if (digTex.tex != null) {
				width += digTex.tex.width + letterSpacing;
			}
		}
		// Sprites are left-pivoted and placed right to left from width / 2. The list order
		// therefore puts the units digit at the right and the sign at the left, and xPos ends at
		// -width / 2.
		float xPos = width / 2;
		for (int i = 0; i < valTexList.Count; i++) {
			UISprite texture = valTexList [i].tex;
			xPos -= texture.width + letterSpacing;
			texture.transform.localPosition = new Vector3 (xPos, 0, 0);
            texture.transform.localScale = Vector3.one;
		}

        if (addPre != string.Empty)
        {
            // The prefix label is positioned at the sign sprite's left edge.
            AddHudPre(addPre, xPos);
        }
    }

    void AddHudPre(string addPre, float sx)
    {
        UILabel label = Util.CreateInstance<UILabel>("UI/hurtPre");
        label.text = addPre;
        label.transform.parent = mTrans;
        label.gameObject.SetActive(true);
		label.depth = 90;
        label.transform.localScale = Vector3.one;
        label.transform.localPosition = new Vector3(sx, 0, 0);
        
    }
	
	
	
	

    protected void AddValTexList(string name)
    {
        DigTex digTex = new DigTex();
        digTex.name = name;
		UISprite tex = new GameObject(name).AddComponent<UISprite>();

		tex.atlas = mHudBase.atlas;
        tex.spriteName = name;
        tex.rawPivot = UIWidget.Pivot.Left;
        tex.transform.parent = mTrans;
        // MakePixelPerfect sizes the sprite from its atlas entry, which gives InitDigTex a valid
        // width to lay out with.
        tex.MakePixelPerfect();
        digTex.tex = tex;
        valTexList.Add(digTex);
    }

    protected class DigTex
    {
        public string name;
        public UISprite tex;
    }
}
