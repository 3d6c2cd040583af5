/*
 * Runs the download loading screen: a carousel of six images, a tip that alternates between two
 * entries, and a progress bar. The images can be stepped through with arrows and also advance on
 * their own. Progress arrives through the "loading_cast" UI event, and the sent GameObject's
 * position x and y carry the done and total counts. Each image change unloads the previous texture
 * before loading the next. Terminate unloads the last texture and removes the listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadingDownUI : BaseLoadingDownUI, IForward
{
	/// <summary>
	/// The current image number is 1-based and ranges from 1 to maxImg.
	/// </summary>
	private int showImgId = 1;

	private int TimeInterval;

	private int TimeInterval2;

	private int tipId = 1;

	private int maxImg = 6;

	/// <summary>
	/// Holds the strings "1" to "6", one per carousel dot, and is filled in Initialite.
	/// </summary>
	private List<string> showpic = new List<string>();

	protected override void Initialite()
	{
		base.Initialite();
		this.picGroup.onContentUpdate += this.OnContentUpdate;
		this.refreshbg();
		for (int i = 0; i < this.maxImg; i++)
		{
			this.showpic.Add(string.Empty + (i + 1));
		}
		UIEventCenter.AddEventListener("loading_cast", new UIEventCenter.EventHandler(this.loadIngCast));
		this.refresh();
		this.leftBN.gameObject.SetActive(true);
		this.rightBN.gameObject.SetActive(true);
	}

	/// <summary>
	/// Each dot's data is its image number, and every dot except the current one is grayed.
	/// </summary>
	protected void OnContentUpdate(UIGroup groupPanel, GameObject go, object data)
	{
		Transform transform = go.transform;
		UISprite uisprite = ObjectUtil.Find<UISprite>("icon", transform);
		int num = int.Parse(data as string);
		Function.SetGray(uisprite.gameObject, num != this.showImgId);
	}

	private void refreshbg()
	{
		this.bg.width = UIManager.mainwidth + 30;
		this.bg.height = UIManager.mainheight + 40;
	}

	public void loadIngCast(GameObject go)
	{
		// For example, position (30, 120) gives a bar value of 0.25 and the text "(30/120)
		// 25%".
		this.progressbar.value = go.transform.position.x / go.transform.position.y;
		string str;
		{
			Vector3 vector = go.transform.position;
			str = Math.Round((double)(vector.x / go.transform.position.y * 100f), 1) + "%";
			this.nameTxt.text = string.Concat(new object[]
			{
				Localization.Get("loadingdownpre"),
				"(",
				go.transform.position.x,
				"/",
				go.transform.position.y,
				")     ",
				str
			});
			if (MainGame.instance != null && MainGame.instance.isLocal)
			{
				this.nameTxt.text = this.nameTxt.text + " (" + Localization.Get("noloadres") + ")";
			}
		}
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		if (go == this.leftBN.gameObject)
		{
			this.leftToImg();
		}
		else if (go == this.rightBN.gameObject)
		{
			this.rightToImg();
		}
	}

	/// <summary>
	/// Advances to the next image, wrapping from 6 back to 1.
	/// </summary>
	private void rightToImg()
	{
		this.showImgId++;
		if (this.showImgId > this.maxImg)
		{
			this.showImgId = 1;
		}
		this.refresh();
	}

	/// <summary>
	/// Steps back one image, wrapping from 1 to 6.
	/// </summary>
	private void leftToImg()
	{
		this.showImgId--;
		if (this.showImgId <= 0)
		{
			this.showImgId = this.maxImg;
		}
		this.refresh();
	}

	public void refresh()
	{
		if (this.img.mainTexture != null)
		{
			Resources.UnloadAsset(this.img.mainTexture);
		}
		this.img.mainTexture = (Assets.Load("Local_CHS/load/loading-" + this.showImgId) as Texture);
		this.tipTxt.text = Localization.Get("loadingdowntip" + this.tipId);
		this.picGroup.setData(this.showpic);
	}

	/// <summary>
	/// The counters count frames, not seconds. The tip switches between 1 and 2 every 751 frames,
	/// and the image advances every 301 frames.
	/// </summary>
	private void Update()
	{
		this.TimeInterval++;
		this.TimeInterval2++;
		if (this.TimeInterval > 750)
		{
			this.TimeInterval = 0;
			this.tipId = ((this.tipId != 1) ? 1 : 2);
			this.tipTxt.text = Localization.Get("loadingdowntip" + this.tipId);
		}
		if (this.TimeInterval2 > 300)
		{
			this.TimeInterval2 = 0;
			this.rightToImg();
		}
	}

	protected override void Terminate()
	{
		if (this.img.mainTexture != null)
		{
			Resources.UnloadAsset(this.img.mainTexture);
			this.img.mainTexture = null;
		}
		base.Terminate();
		UIEventCenter.RemoveEventListener("loading_cast", new UIEventCenter.EventHandler(this.loadIngCast));
	}
}
