/*
 * Renders one row of the boss damage list with the player icon, level, name and damage, styled by
 * rank. Ranks 1 to 3 show a rank sprite and a tinted damage colour. Every other rank shows its
 * number as text, with white damage text.
 */
using UnityEngine;

public class UnionWarCountRender : UITemplate
{
	UILabel nameTxt;
	UISprite autobg;
	UILabel numTxt;
	UISprite heroImg;
	UILabel lvTxt;
	UILabel rankTxt;
	UISprite numSpt;
	/// <summary>
	/// Static, so every row shares it and it flips once per data change. This alternates the
	/// background in the order rows are filled.
	/// </summary>
	static bool bgflag;
	
	protected override void Initialite ()
	{
		base.Initialite ();
		Transform parent = base.transform;
		nameTxt = ObjectUtil.Find<UILabel> ("nameTxt", parent).GetComponent<UILabel>();
		autobg = ObjectUtil.Find<UISprite> ("autobg", parent).GetComponent<UISprite>();
		numTxt = ObjectUtil.Find<UILabel> ("numTxt", parent).GetComponent<UILabel>();
		heroImg = ObjectUtil.Find<UISprite> ("iconspt/heroImg", parent).GetComponent<UISprite>();
		lvTxt = ObjectUtil.Find<UILabel> ("lvTxt", parent).GetComponent<UILabel>();
		rankTxt = ObjectUtil.Find<UILabel> ("rankTxt", parent).GetComponent<UILabel>();
		numSpt = ObjectUtil.Find<UISprite> ("numSpt", parent).GetComponent<UISprite>();
	}
	
	protected override void OnDataChange (object data)
	{
		base.OnDataChange (data);
		if(data == null)
		{
			return;
		}
		UnionBossChallengeData item = data as UnionBossChallengeData;
		heroImg.spriteName = "" + item.userInfo.imgurl;
		lvTxt.text = "" + item.userInfo.level;
		nameTxt.text = "" + item.userInfo.name;
		numTxt.text = item.harm + "";
		int k = item.rank;
		// Reset first so a row refilled with a rank below 3 does not keep the sprite from an
		// earlier top-3 rank.
		numSpt.gameObject.SetActive (false);
		rankTxt.text = "";
		if (k == 1)
		{
			numSpt.gameObject.SetActive (true);
			numTxt.color = new Color (254f/255f,106f/255f,71f/255f);
		}
		else if (k == 2)
		{
			numSpt.gameObject.SetActive (true);
			numTxt.color = new Color (254f/255f,243f/255f,74f/255f);
		}
		else if (k == 3)
		{
			numSpt.gameObject.SetActive (true);
			numTxt.color = new Color (86f/255f,224f/255f,240f/255f);
		}
		else
		{
			rankTxt.text = "" + k;
			rankTxt.fontSize = 40;
			numTxt.color = rankTxt.gradientBottom = rankTxt.gradientTop = Color.white;
		}
		
		// Set for every rank, e.g. rank 2 gives "2rankfont", but it is only visible for ranks 1 to
		// 3.
		numSpt.spriteName = k + "rankfont";
		bgflag = !bgflag;
		autobg.gameObject.SetActive (bgflag);
	}
}
