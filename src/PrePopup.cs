/*
 * Runs a popup that fills the screen with its background and loads a language-prefixed
 * "preloginpic" texture.
 */
using UnityEngine;

public class PrePopup : BasePrePopUp
{
	protected override void Initialite()
	{
		base.Initialite();
		this.bg.width = UIManager.mainwidth;
		this.bg.height = UIManager.mainheight;
		this.prebg.mainTexture = (Assets.Load(Global.LanguagePre + "preloginpic") as Texture);
	}
}
