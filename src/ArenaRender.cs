/*
 * ArenaPanel's enemy group sets each cell's data; OnDataChange paints it from the opponent's
 * profile that getEnemyInfo builds, and both the fight button and the picture route their taps
 * through ButtonClickHandler, which acts on the last data set.
 */
using UnityEngine;

/// <summary>
/// One arena opponent (a ColosseumListData) of ArenaPanel's enemy group: picture, name, rank and
/// power. fightBN starts the fight; tapping the picture shows the opponent's heroes.
/// </summary>
public class ArenaRender : UITemplate
{
	public UIZoomButton fightBN;
	private UISprite heroImg;
	private UILabel nameTxt;
	private UILabel rankTxt;
	private UILabel powerTxt;
	private ColosseumListData info;

	protected override void Initialite()
	{
		base.Initialite();
		Transform t = transform;
		heroImg = ObjectUtil.Find<UISprite>("heroImg", t);
		nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
		rankTxt = ObjectUtil.Find<UILabel>("rankTxt", t);
		powerTxt = ObjectUtil.Find<UILabel>("powerTxt", t);
		fightBN = ObjectUtil.Find<UIZoomButton>("fightBN", t);
		// Both taps share one handler, which tells them apart by the sending object.
		UIEventListener.Get(fightBN.gameObject).onClick = ButtonClickHandler;
		UIEventListener.Get(heroImg.gameObject).onClick = ButtonClickHandler;
	}

	protected override void OnDataChange(object data)
	{
		base.OnDataChange(data);
		info = data as ColosseumListData;
		if (info == null)
			return;
		Profile enemy = info.getEnemyInfo();
		heroImg.spriteName = enemy.user.imgIcon;
		nameTxt.text = enemy.user.name + " LV." + enemy.user.level;
		rankTxt.text = info.rank.ToString();
		powerTxt.text = enemy.GetBattleNum().ToString();
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		// A cell without data holds no opponent, so taps on it do nothing.
		if (info == null)
			return;
		if (go == fightBN.gameObject)
			new RpcColosseumbeginfight(info).GetRequest();
		else if (go == heroImg.gameObject)
			UIManager.Open<ArenaHeroPopup>().refresh(info);
	}
}
