/*
 * Shows one floating number for a battle event. Its type picks the sprite prefix, an optional
 * localized text prefix, the starting velocity and the scale curve. The constructor places it 210
 * units above the owner's UI position and builds the digit sprites. HudMgr then calls Update each
 * frame, which drives scale, alpha and movement from mHudTime in milliseconds until SHIFTTIME,
 * when the number hides and ends.
 */
using UnityEngine;

public class HudNumber : HudNumberBase {
    public const int ET_HURT = 1;
    public const int ET_CRITHURT = 2;
    public const int ET_ADDBLOOD = 3;
    public const int ET_ADDPOWER = 4;
    public const int ET_KILLADDPOWER = 5;
    public const int ET_ABSORBHURT = 6;

    /// <summary>
    /// Timeline in milliseconds: grow until OUTTIME, hold until PAUSETIME, shrink until CHANGETIME,
    /// then drift and fade until SHIFTTIME.
    /// </summary>
    private const long OUTTIME = 40;
    private const long PAUSETIME = 70;
    private const long CHANGETIME = 150;
    private const long SHIFTTIME = 750;
	
	/// <summary>
	/// Multipliers on mNormalSpeed: the first applies during the grow phase, the second after
	/// CHANGETIME.
	/// </summary>
	private const long CRIT_SPEED_1 = 100;
	private const float CRIT_SPEED_2 = 70.0f;
	
	public static string GreenInfoResPre = "buxue-";
	private static string YellowInfoResPre = "jishajiangli-";
	private static string HurtInfoResPre = "shanghai-";

    /// <summary>
    /// Crits scale from 1.3 up to 2.0 and back; other types scale from 0.8 to 1.0 and back.
    /// </summary>
    private const float critmin = 1.3f;
    private const float critmax = 2.0f;
    private const float hurtmin = 0.8f;
    private const float hurtmax = 1.0f;

    protected int mType;
    protected GameObject mOwner;

    public GameObject Owner
    {
        get
        {
            return mOwner;
        }
    }

    public int Type
    {
        get
        {
            return mType;
        }
    }

    public HudNumber(HudMgr hudBase, int type, float val, GameObject owner)
        : base(hudBase, val)
    {
        // critmin is only the scale of the first placement in InitHudData; Update then sets the
        // scale by type.
        mScale = critmin;
        mType = type;
        mOwner = owner;
        // Without a HudMgr, neither mTrans nor the sprites are built.
        if (mHudBase == null) return;
        InitPosition();
        BuildRes();
    }

    protected void InitPosition()
    {
        mTrans = new GameObject("HUDNumber").transform;
        mTrans.parent = mHudBase.transform;
        Vector3 pos = Vector3.zero;
        if (mOwner != null)
        {
            pos = mOwner.transform.position;
        }
        
        pos = BattleMain.GetUIPosition(pos);
        // Converts the UI world point into the manager's local space, so mPos can be assigned as
        // localPosition.
        pos = mTrans.parent.InverseTransformPoint(pos);
        mPos = pos;
        mPos.y += 210;
    }

    public override void Update()
    {
        if (mEnd) return;
        mTrans.gameObject.SetActive(true);
        switch (mType)
        {
            case ET_HURT:
            case ET_ADDBLOOD:
            case ET_ADDPOWER:
            case ET_KILLADDPOWER:
            case ET_ABSORBHURT:
                UpdateHurt();
                break;
            case ET_CRITHURT:
                UpdateCrit();
                break;
        }
        
        UpdatePosition();
        // Time advances after the phase update, so each frame's phase uses the elapsed time from
        // before this frame.
        mHudTime += (long)(Time.deltaTime * 1000);
        if (mHudTime >= SHIFTTIME)
        {
            mHudTime = 0;
            mTrans.gameObject.SetActive(false);
            mEnd = true;
        }
        
        base.Update();
    }

    private void UpdateHurt()
    {
        float x;
        if (mHudTime < OUTTIME)
        {
            // Example: at 20 ms, x = 0.5 and the scale is 0.8 + 0.5 * 0.2 = 0.9.
            x = (float)mHudTime / OUTTIME;
            mScale = hurtmin + x * (hurtmax - hurtmin);
			mSpeed = mNormalSpeed*CRIT_SPEED_1;
        }

        if (mHudTime >= OUTTIME && mHudTime < PAUSETIME)
        {
            mScale = hurtmax;
        }

        if (mHudTime >= PAUSETIME && mHudTime < CHANGETIME)
        {
            // Example: at 110 ms, x = (110 - 70) / 80 = 0.5, so the scale falls back to 0.9.
            x = (float)(mHudTime - PAUSETIME) / (CHANGETIME - PAUSETIME);
            mScale = hurtmax - x * (hurtmax - hurtmin);
        }

        if (mHudTime >= CHANGETIME && mHudTime < SHIFTTIME)
        {
            x = (float)(mHudTime - CHANGETIME) / (SHIFTTIME - CHANGETIME);
            // Kill rewards and heals stay fully opaque; other types fade to alpha 0 by 750 ms.
            if (mType != ET_KILLADDPOWER && mType != ET_ADDBLOOD) mAlpha = 1 - x;
			mSpeed = mNormalSpeed*CRIT_SPEED_2;
            mScale = hurtmin;
        }

        // mSpeed is in local units per second. A plain hurt number rises at 2 * 100 = 200 units/s
        // at first, then at 140 units/s after CHANGETIME.
        Vector2 d = mSpeed * Time.deltaTime;
        mPos += d;
    }

	private void UpdateCrit()
    {
        float x;
        if (mHudTime < OUTTIME)
        {
            x = (float)mHudTime / OUTTIME;
            mScale = critmin + x * (critmax - critmin);
			mSpeed = mNormalSpeed*CRIT_SPEED_1;
        }

        if (mHudTime >= OUTTIME && mHudTime < PAUSETIME)
        {
            mScale = critmax;
        }

        if (mHudTime >= PAUSETIME && mHudTime < CHANGETIME)
        {
            x = (float)(mHudTime - PAUSETIME) / (CHANGETIME - PAUSETIME);
            mScale = critmax - x * (critmax - critmin);
        }

        if (mHudTime >= CHANGETIME && mHudTime < SHIFTTIME)
        {
            x = (float)(mHudTime - CHANGETIME) / (SHIFTTIME - CHANGETIME);
            // Crits always fade, unlike heals and kill rewards.
            mAlpha = 1 - x;
			mSpeed = mNormalSpeed*CRIT_SPEED_2;
            mScale = critmin;
        }

        Vector2 d = mSpeed * Time.deltaTime;
        mPos += d;
    }

    protected void BuildRes()
    {
        InitHudData();
        InitHudValueRes();
    }

    protected override void InitHudData()
    {
        mNormalSpeed = Vector2.zero;
        switch (mType)
        {
            
            case ET_HURT:
			case ET_CRITHURT:
                mNormalSpeed = Vector2.up * 2.0f;
				// Hurt and crit numbers keep an upward direction, so they rise through every
				// phase.
				mSpeed = CRIT_SPEED_1 * mNormalSpeed;
				break;
			
			case ET_ADDBLOOD:
			case ET_ABSORBHURT:
                mNormalSpeed = Vector2.up * 1.0f;
				mSpeed = CRIT_SPEED_2 * mNormalSpeed;
				// mNormalSpeed is flipped only after mSpeed is set. The first Update then replaces
				// the upward mSpeed with mNormalSpeed * 100, so a heal moves down at 100 and then
				// 70 units/s.
				mNormalSpeed.y = -mNormalSpeed.y;
                break;
			case ET_ADDPOWER:
			case ET_KILLADDPOWER:
                mNormalSpeed = Vector2.up * 2.0f;
				mSpeed = CRIT_SPEED_2 * mNormalSpeed;
				mNormalSpeed.y = -mNormalSpeed.y;
				break;
        }
        UpdatePosition();
    }

    protected override void InitHudValueRes()
    {
        string resArr = null;
        string addPre = string.Empty;
        switch (mType)
        {
            case ET_HURT:
			case ET_CRITHURT:
                resArr = HurtInfoResPre;
                break;
            case ET_ADDPOWER:
                resArr = YellowInfoResPre;
                break;
            case ET_KILLADDPOWER:
                resArr = YellowInfoResPre;
                // Kill rewards and absorbs get a localized text label to the left of the digits.
                addPre = Localization.Get("killawa");
                break;
            case ET_ABSORBHURT:
                resArr = YellowInfoResPre;
                addPre = Localization.Get("absorbpre");
                break;
            case ET_ADDBLOOD:
                resArr = GreenInfoResPre;
                break;
        }
        // A type outside these cases builds no sprites.
        if (resArr != null) InitDigTex(resArr, addPre);
    }
}
