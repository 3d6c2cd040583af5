/*
 * Shows the result screen after a union boss fight and, once confirmed, applies that fight's
 * rewards to the local profile. Begin runs as a coroutine: it waits half a second, closes the
 * fight screen and opens this modal with the damage dealt, the reward data and the win flag.
 * InitData fills the labels from the battle's campaign id and keeps the reward data. The OK button
 * passes the stored rewards to handlerAward, clears the union boss and returns to the screen shown
 * before the battle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnionBossResultUI : BaseUnionBossResultUI, IModal {

	public int heroexps;

	public CampaignrewardReturnBase getInfoData;

	public static UnionBossResultUI instance = null;

	public ItemToolTip itemToolTip;
	
	/// <summary>
	/// The UI lock is held across the half-second wait. It is released only after this modal is
	/// open and filled.
	/// </summary>
	public static IEnumerator Begin(int hurtnum,CampaignrewardReturnBase challengeInfo,bool win) {
		UIManager.Lock();
		yield return new WaitForSeconds(0.5f);
		UIManager.Close<fightUI>();
		UIManager.Open<UnionBossResultUI>().InitData(hurtnum,challengeInfo,win);
		UIManager.Unlock();
	}


	protected override void Initialite () {
		base.Initialite(HomeButtonType.NONE);
		instance = this;
		titleTxt.text = Localization.Get("bosstitletxt");
		rest1.text = Localization.Get("bossrest1");
		rest2.text = Localization.Get("bossrest2");
		rest3.text = Localization.Get("bossrest3");
		itemList.CellRenderName = "FightWinRender";
	}
	
	public void InitData(int hurtnum,CampaignrewardReturnBase info,bool win) {
		winSpt.gameObject.SetActive(win);
		titleTxt.gameObject.SetActive(!win);

		getInfoData = info;
		ChallengeNpcInfoData monsterInfo = UserUnionData.getNpcInfo(BattleMain.Instance.campaignInfo.id);
		UnionBossData bossData = Profile.Instance.userUnion.getUnionWarBossById(BattleMain.Instance.campaignInfo.id);

		resc1.text = UnionBossChallengeData.showHarm(bossData.hp, monsterInfo.hp);
		resc2.text = BattleMain.Instance.campaignInfo.name;
		resc3.text = string.Empty+hurtnum;
		// The bar is the boss's remaining hp over the NPC's full hp, clamped to 0..1. For example,
		// 3000 of 12000 gives 0.25.
		hurtBar.value = Mathf.Clamp01((float)bossData.hp/monsterInfo.hp);
		DelayPlaySound.playSoundNow(7);

		// Without reward data, heroexps keeps its old value, the item list is not reset and the
		// exp label shows 0.
		if(getInfoData!=null)
		{
			heroexps = getInfoData.exph;
			itemList.setData(Data.CreateList<ItemData>(getInfoData.reward));
			expTxt.setValue(getInfoData.expt);
		}else{
			expTxt.setValue(0);
		}
		expBar.fillAmount = Profile.Instance.user.exp/CorpLevelInfoData.GetLevelExpCorps(Profile.Instance.user.level);
		lvTxt.text = Profile.Instance.user.level+string.Empty;
	}
	
	protected override void Terminate () {
		if(itemToolTip && itemToolTip != null)
		{
			Destroy(itemToolTip);
			itemToolTip = null;
		}
		
		instance = null;
		base.Terminate ();
	}

	/// <summary>
	/// The rewards are applied locally. Gold and corp exp go to the profile, the per-hero exp goes
	/// to each formation hero only when it is positive, and the reward items go through an Award.
	/// </summary>
	public void handlerAward(CampaignrewardReturnBase getInfoData)
	{
		Profile.Instance.user.AddGold(getInfoData.gold);
		Profile.Instance.AddCorpExp(getInfoData.expt);
		List<UserHeroData> heroList = BattleMain.Instance.formationDat.Getheros;
		foreach(UserHeroData hero in heroList)
		{
			if(getInfoData.exph > 0){
				hero.AddExp(getInfoData.exph);
			}
		}
		
		Award awa = new Award(Data.CreateList<ItemData>(getInfoData.reward),null);
		awa.getAward(0,string.Empty);
	}
	
	/// 点击 事件控制 /////////////////////////////////////////////////////
	protected override void ButtonClickHandler(GameObject go) {
		if(go == okBN.gameObject) {
			if(getInfoData != null) {
				handlerAward(getInfoData);
			}
			// The union boss is cleared whether or not any rewards were applied.
			Profile.Instance.userUnion.unionBoss = null;
			MainGame.instance.StartCoroutine(BattleMain.Instance.OpenBeforeUI(false,false));
			UIManager.Close(this);
		}
		
	}
}
