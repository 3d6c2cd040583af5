/*
 * Runs the general loading screen: a random background, a progress bar driven by the
 * "loading_cast" event, and a tip line. The tip cycles through the lines of the localized
 * "loadingtipsall" text, which is split on newlines.
 */
using System;
using UnityEngine;

public class LoadingUI : BaseLoadingUI, IForward
{
	private string[] tipsall;

	private int tipId;

	private int TimeInterval;

	private bool notchangetips;

	protected override void Initialite()
	{
		base.Initialite();
		this.refreshbg();
		this.progressbar.value = 0.1f;
		UIEventCenter.AddEventListener("loading_cast", new UIEventCenter.EventHandler(this.loadIngCast));
		this.tipsall = Localization.Get("loadingtipsall").Split(new char[]
		{
			'\n'
		});
		// The first tip is picked at random, and Update then wraps through the rest in order.
		this.tipId = UnityEngine.Random.Range(0, this.tipsall.Length);
		this.tipTxt.text = Localization.Get("loadingbottomtip") + this.tipsall[this.tipId];
		// LanguageType 1 shows txt2 in place of txt1.
		if (MainGame.instance.LanguageType == 1)
		{
			this.txt2.gameObject.SetActive(true);
			this.txt1.gameObject.SetActive(false);
		}
		else
		{
			this.txt2.gameObject.SetActive(false);
			this.txt1.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Picks a background at random from Lodingdi1 to Lodingdi8, leaving out 3 for LanguageType 3,
	/// after reseeding Random from the current time. The height keeps a 1024x768 ratio scaled to
	/// the screen width; for example, width 1280 gives scale 1.25 and height 960. The collider is
	/// resized to match.
	/// </summary>
	private void refreshbg()
	{
		int[] array = new int[]
		{
			1,
			2,
			3,
			4,
			5,
			6,
			7,
			8
		};
		if (MainGame.instance.LanguageType == 3)
		{
			array = new int[]
			{
				1,
				2,
				4,
				5,
				6,
				7,
				8
			};
		}
		UnityEngine.Random.seed = TimeUtil.GetNowInt();
		int num = UnityEngine.Random.Range(0, array.Length);
		string text = "Lodingdi" + array[num];
		this.bg.mainTexture = (Assets.Load("Local/load/" + text, typeof(Texture2D), "loading" + text) as Texture);
		float scale = UIManager.mainwidth / 1024f;
		this.bg.width = UIManager.mainwidth;
		this.bg.height = (int)(768f * scale);
		BoxCollider component = this.bg.gameObject.GetComponent<BoxCollider>();
		component.size = new Vector3((float)this.bg.width, (float)this.bg.height, 0f);
	}

	/// <summary>
	/// The tip advances every 241 frames. Once notchangetips is set, the tip is cleared every
	/// frame.
	/// </summary>
	private void Update()
	{
		this.TimeInterval++;
		if (this.notchangetips)
		{
			this.tipTxt.text = string.Empty;
		}
		else if (this.TimeInterval > 240)
		{
			this.TimeInterval = 0;
			this.tipId++;
			if (this.tipId >= this.tipsall.Length)
			{
				this.tipId = 0;
			}
			this.tipTxt.text = Localization.Get("loadingbottomtip") + this.tipsall[this.tipId];
		}
	}

	public void loadIngCast(GameObject go)
	{
		Vector3 vector = go.transform.position;
		// An x of exactly 4 stops the tip rotation for the rest of this screen's life.
		if (vector.x == 4f)
		{
			this.notchangetips = true;
		}
		this.progressbar.value = go.transform.position.x / go.transform.position.y;
	}

	protected override void Terminate()
	{
		if (this.bg.mainTexture != null)
		{
			Resources.UnloadAsset(this.bg.mainTexture);
			this.bg.mainTexture = null;
		}
		base.Terminate();
		UIEventCenter.RemoveEventListener("loading_cast", new UIEventCenter.EventHandler(this.loadIngCast));
	}
}
