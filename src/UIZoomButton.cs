using UnityEngine;

/// <summary>
/// The project's button, and the base of the cell renders. A click plays Soundtype (0 plays
/// nothing) and, when hasRunLua, calls the Lua function luaFuncName (inside the table
/// parentFuncName when that is set) with the button's object. disabled turns the collider off so
/// the button takes no taps; graydisabled also grays it.
/// </summary>
public class UIZoomButton : UITemplate
{
	/// <summary>The caption; found among the children (a UILabel) when not set.</summary>
	public UIWidget label;
	/// <summary>The background; found among the children (a UISprite) when not set.</summary>
	public UIWidget sprite;
	public Transform tweenTarget;
	public playsound Soundtype = (playsound)(int)SoundConfig.BtnClickSound;
	public bool hasRunLua;
	public string luaFuncName;
	public string parentFuncName;

	private bool mDisabled;
	private bool mGrayDisabled;

	protected override void Initialite()
	{
		base.Initialite();
		if (label == null)
			label = GetComponentInChildren<UILabel>();
		if (sprite == null)
			sprite = GetComponentInChildren<UISprite>();
		if (tweenTarget == null)
			tweenTarget = transform;
	}

	public string text
	{
		get
		{
			UILabel l = label as UILabel;
			return l != null ? l.text : string.Empty;
		}
		set
		{
			UILabel l = label as UILabel;
			if (l != null)
				l.text = value;
		}
	}

	public bool disabled
	{
		get { return mDisabled; }
		set
		{
			mDisabled = value;
			Collider box = GetComponent<Collider>();
			if (box != null)
				box.enabled = !value;
		}
	}

	public bool graydisabled
	{
		get { return mGrayDisabled; }
		set
		{
			mGrayDisabled = value;
			disabled = value;
			Function.SetGray(gameObject, value);
		}
	}

	void OnClick()
	{
		if (mDisabled)
			return;
		if (Soundtype != playsound.none)
			DelayPlaySound.playSoundNow((int)Soundtype);
		if (hasRunLua && !string.IsNullOrEmpty(luaFuncName))
		{
			SLua.LuaFunction f = Spark.Lua.LuaVM.GetFunction(string.IsNullOrEmpty(parentFuncName) ? luaFuncName : parentFuncName + "." + luaFuncName);
			if (f != null)
				f.call(gameObject);
		}
	}
}
