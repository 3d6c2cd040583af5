/*
 * Builds the list of portrait icons a player may pick: six fixed base heroes, plus the icon of
 * each owned hero whose rank color reaches ICONSET_COLOR, with no duplicates. Clicking a cell
 * sends that icon string through RpcUsersetimg and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class CorpsIconPopup : BaseCorpsIconPopup, IModal
{
	
	public static readonly int[] INIT_BASEICON = new int[]{1,3,5,8,11,24};
	
	public static int ICONSET_COLOR = 4;//彩色品阶
	
	protected override void Initialite ()
	{
		base.Initialite ();
		list.onContentClick += OnContentClick;
		list.CellRenderName = typeof (CorpsIconRender).Name;
		refresh ();		
	}
	
	public void refresh ()
	{
		titleTxt.text = Localization.Get ("corpsicontitle");
		tipTxt.text = Localization.Get ("corpsicontip");
		List<string> res = new List<string> ();
		int i, len = INIT_BASEICON.Length;
		for (i = 0; i < len; i++) {
			HeroInfoData dat = StaticData.Instance.heroDictionary [INIT_BASEICON [i]];
			res.Add (dat.icon);
		}
		foreach (UserHeroData dat in Profile.Instance.userHero) {
			// getRankColor() + 1 is compared against 4, so heroes with a rank color of 3 or more
			// qualify.
			if (dat.getRankColor() + 1 >= ICONSET_COLOR) {
				string icon = dat.GetheroInfo().icon;
				// IndexOf keeps each icon once, including icons already added from the base
				// heroes.
				if (res.IndexOf(icon) == - 1) {
					res.Add(icon);
				}
			}
		}
		
		list.setData (res, true);
	}
	
	protected override void OnContentClick (UILoopDraggablePanel panel, GameObject go, GameObject target)
	{
		string icon = list.getData (go) as string;
		new RpcUsersetimg (icon).GetRequest ();
		UIManager.Close (this);
	}
	
	protected override void ButtonClickHandler (UnityEngine.GameObject go)
	{
		if (go == closeBN.gameObject) {
			UIManager.Close (this);
		}
	}
	
	protected override void Terminate ()
	{
		base.Terminate ();
	}
}
