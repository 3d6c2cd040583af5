/// <summary>
/// Shows an arena opponent's details in a modal popup. Initialite fills the fixed labels and makes
/// heroGroup render its cells with ArenaHeroRender. refresh then copies rank, battle power, wins,
/// name, level, guild and heroes from a ColosseumListData entry, and the close button closes the
/// popup.
/// </summary>
public class ArenaHeroPopup : BaseArenaHeroPopup, IModal
{
	private ColosseumListData info;

    protected override void Initialite()
    {
       	base.Initialite(UIBase.HomeButtonType.SHOW);

		heroGroup.CellRenderName = "ArenaHeroRender";
        Util.setTextureAlpha(bgt, "xinjiandi");
		winTxt.text = Localization.Get("arenaitemt3");
        powerTxt1.text = string.Format(Localization.Get("arenaitemt2"),"");
        rankTxt1.text = string.Format(Localization.Get("arenaitemt1"),"");
    }

	public void refresh(ColosseumListData datat)
	{

		info = datat;
		// The enemy Profile supplies the icon, name, guild and heroes, while the level comes from
		// info.userInfo, so both must be filled before refresh runs.
		Profile enemy = info.getEnemyInfo();
		heroImg.spriteName = enemy.user.imgIcon;
		rankTxt.text = info.rank + "";
		powerTxt.text = enemy.GetBattleNum()+ "";
		winnumTxt.text = info.wins + "";
		nameTxt.text = enemy.user.name + " LV." + info.userInfo.level;

		heroGroup.setData(enemy.userHero);
		// An empty union name is replaced by the localized fallback text.
		guildTxt.text = Localization.Get("journeyfrom") + (enemy.user.unionName == string.Empty ? Localization.Get("nulltxt"):enemy.user.unionName);

	}

	protected override void ButtonClickHandler(UnityEngine.GameObject go)
	{
		base.ButtonClickHandler (go);
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}

	}
}
