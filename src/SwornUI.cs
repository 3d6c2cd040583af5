/*
 * Modal for sworn refreshes on currentHero. refresh shows the chosen hero with its sworn hero
 * list, or a tip when it has none. LateUpdate switches each frame between a free refresh button
 * and a paid one with a countdown. Both buttons lead to refreshHandler, which sends
 * RpcSwornrefresh with a pay flag and the position of lockId. Choosing a hero resets lockId and
 * opens EnchantHeroPop.
 */
using UnityEngine;

public class SwornUI :BaseSwornUI , IModal
{
	public static SwornUI instance;
	public UserHeroData currentHero;
	public int lockId=-1;
	int costNum;
	UserSwornData info;
	protected override void Initialite()
	{
		base.Initialite ();
		instance = this;

		list.CellRenderName = "SwornRender";

		titleTxt.text = Localization.Get ("swornTitle");
		tipTxt.text = string.Format(Localization.Get ("sworndesctips"),Profile.Instance.getFuncOpenLevel(Global.FUNCTYPE_SWORN));

		refresh ();
	}
	void LateUpdate()
	{
		// There is nothing to count down while the tip is shown in place of the list.
		if(tipTxt.gameObject.activeSelf)
			return;
		// Seconds until the free refresh: last time plus REFRESH_TIME minus now. With last 1000,
		// REFRESH_TIME 3600 and now 2000, this gives 2600, so the paid button shows.
		int subTime=Profile.Instance.userExtend.swornLastTime+UserSwornData.REFRESH_TIME-TimeUtil.GetNowInt();
		if(subTime>0){
			freerefreshBN.gameObject.SetActive(false);
			refreshBN.gameObject.SetActive(true);
			timeTxt.text = string.Format(Localization.Get ("sworntips"),TimeUtil.FormatTime(subTime,1));
			// A locked entry (lockId not -1) costs LOCKREFRESH_GOLD instead of REFRESH_GOLD.
			// costNum is read again by the refresh button's price check.
			costNum = lockId != -1 ? UserSwornData.LOCKREFRESH_GOLD : UserSwornData.REFRESH_GOLD;
			refreshBN.text = string.Format(Localization.Get ("swornbn"),costNum);
		}else{
			timeTxt.text = string.Empty;
			refreshBN.gameObject.SetActive(false);
			freerefreshBN.gameObject.SetActive(true);
			freerefreshBN.text = Localization.Get ("arenarefresh");
		}
	}
	public void refresh()
	{
		if(currentHero==null){
			chooseBN.text = Localization.Get ("enchantChooseHero");
			heroIcon.gameObject.SetActive(false);
			refreshSpt.gameObject.SetActive(false);
		}else{
			chooseBN.text = Localization.Get ("enchantSwitchHero");
			info = currentHero.getSwornInfo();
			heroIcon.gameObject.SetActive(true);
			heroIcon.setData(currentHero);
			if(info!=null){
				refreshSpt.gameObject.SetActive(true);
				list.setData(info.heroIdList (),true);
			}else{
				refreshSpt.gameObject.SetActive(false);
				// A hero without sworn data gets an immediate free refresh request.
				refreshHandler(false);
			}

		}
		// The tip is the opposite of refreshSpt, and the arrow follows refreshSpt.
		tipTxt.gameObject.SetActive(!refreshSpt.gameObject.activeSelf);
		arrowSpt.gameObject.SetActive(refreshSpt.gameObject.activeSelf);
	}
	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler (go);
		if (go == closeBN.gameObject) {
			UIManager.Close (this);
		} else if (go == whoIcon.gameObject || go == chooseBN.gameObject) {
			lockId=-1;
			UIManager.Open<EnchantHeroPop>();
		} else if (go == refreshBN.gameObject) {
			if(Profile.Instance.CheckPrice(101, 0, costNum, true))
				UIManager.Open<PopUpUI>().SetPopUI(2, string.Format(Localization.Get ("swornrefreshAsk"),costNum), null, null, (g, result) =>
				{
					if(result)
						refreshHandler(true);
				});
		} else if (go == freerefreshBN.gameObject) {
			refreshHandler(false);
		}else if (go == ruleBN.gameObject) {
			UIManager.Open<RulePopup> ().setText (Localization.Get ("systemId11"), Localization.Get ("swornruledesc"));
		}
	}
	void refreshHandler(bool pay)
	{
		if(currentHero==null)return;
		// Without sworn data, the request carries pay flag 0 and position 0.
		if(info==null)
			new RpcSwornrefresh (currentHero,0,0).GetRequest ();
		else
			new RpcSwornrefresh (currentHero,pay?1:0,info.getPosition(lockId)).GetRequest ();
	}
	protected override void Terminate()
	{
		instance = null;
		base.Terminate ();
	}
}
