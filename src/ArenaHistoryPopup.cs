/// <summary>
/// Modal popup that summarizes the player's colosseum progress from Profile.Instance.userColosseum
/// and lists the reward items in highestReward. Any button closes it, and closing clears
/// highestReward and upNum.
/// </summary>
public class ArenaHistoryPopup : BaseArenaHistoryPopup, IModal
{
    protected override void Initialite()
    {
        base.Initialite();

        titleTxt.text = Localization.Get("arenahistorytitle");
        t1.text = string.Format(Localization.Get("arenahistoryt2"),"");
        t2.text = Localization.Get("arenahistoryt1");
        t3.text = Localization.Get("arenahistoryt3");
        tipTxt.text = Localization.Get("arenahistorytip");
        okBN.text = Localization.Get("okBN");
        list.CellRenderName = "AwardRender";
        Util.setTextureAlpha(bgt, "xinjiandi");

        refresh();
    }

    public void refresh()
    {

		// Shows highest plus upNum: for example, highest 120 and upNum 30 displays 150.
		numTxt1.text = (Profile.Instance.userColosseum.highest+Profile.Instance.userColosseum.upNum) + "";
        numTxt2.text = Profile.Instance.userColosseum.rank + "";
		upnumTxt.text = Profile.Instance.userColosseum.upNum + "";
        list.setData(Profile.Instance.userColosseum.highestReward, true);
    }

    protected override void ButtonClickHandler(UnityEngine.GameObject go)
    {
        base.ButtonClickHandler(go);
        UIManager.Close(this);
    }

	protected override void Terminate ()
	{
		// Because these are cleared on close, the next open shows an upNum of 0 and no reward list
		// unless something sets them again.
		Profile.Instance.userColosseum.highestReward = null;
		Profile.Instance.userColosseum.upNum = 0;
		base.Terminate ();

	}
}
