/*
 * Shows the defeat screen after a battle. Begin locks the UI, waits, closes fightUI and opens this
 * screen. refresh picks one random index that selects a panel in each column, the localized texts
 * and, for 0 or 1, a skill to display. The ok and replay buttons hand control back to BattleMain
 * and close the screen.
 */
#pragma warning disable 0108
#pragma warning disable 0618
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

// Comment:  LoseReport
public class FightLoseResultUI : BaseFightLoseResultUI, IModal 
{
	List<Transform> leftlist1;
	List<Transform> leftlist2;
	List<Transform> rightlist2;
    public static IEnumerator Begin(int type, bool timeout)
    {
        UIManager.Lock();
        // A timeout waits 0.2 seconds and any other loss waits 0.5 seconds. Unlock runs only after
        // the new screen is open.
        yield return new WaitForSeconds((!timeout) ? 0.5f : 0.2f);
        UIManager.Close<fightUI>();
        UIManager.Open<FightLoseResultUI>().refresh(type, timeout);
        UIManager.Unlock();
    }
	protected override void Initialite ()
	{
		base.Initialite (UIBase.HomeButtonType.NONE);
		leftlist1 = new List<Transform>(){levelBg,starupBg};
		// leftlist1 repeats the first two entries of leftlist2, so one index selects the same
		// panel in either list.
		leftlist2 = new List<Transform>(){levelBg,starupBg,runeBg,rankupBg};
		rightlist2 = new List<Transform>(){ summonskillBg,skillBg,talentBg,equipBg};
	}
	
	public void refresh(int type, bool timeout)
	{
		DelayPlaySound.playSoundNow(8);
		titleSprite.gameObject.SetActive(!timeout);
		titleSprite2.gameObject.SetActive(timeout);
		replayBN.gameObject.SetActive(type == UserFormationDataBase.TYPE_TOLLGATE);
		dataBN.gameObject.SetActive(false);
		dataBN.text=Localization.Get("fightdata");
		#region
		int roli = 0;
		if(Profile.Instance.user.level < 20)
		{
			// The int overload of Random.Range excludes the max, so players below level 20 get 0
			// or 1 and others get 0 to 3.
			roli = (int)UnityEngine.Random.Range(0,leftlist1.Count);
		}else{
			roli = (int)UnityEngine.Random.Range(0,leftlist2.Count);
		}
		// leftlist1 only supplies the range. Panels are always toggled in leftlist2 and rightlist2
		// with the same index.
		handlerObj(leftlist2,roli);
        handlerObj(rightlist2, roli);

		t1.text = Localization.Get("fightlosetitlel"+roli);
		t2.text = Localization.Get("fightlosetitler"+roli);
		tdesc1.text = Localization.Get("fightlosedescl"+roli);
		tdesc2.text = Localization.Get("fightlosedescr"+roli);
		
		staruptipTxt.text = Localization.Get("fightlosel1tip1");
		starupTxt.text = Localization.Get("fightlosetitlel1");

		levelTxt.text = Profile.Instance.user.name;
		userImg.spriteName = Profile.Instance.user.imgIcon;


		talentTxt.text = Localization.Get("fightloser2tip1");
		runeTxt.text = Localization.Get("fightlosel2tip1");
		#endregion
		#region
		if(roli == 1)
		{
			foreach(SkillInfoData ske in StaticData.Instance.skillDictionnary.Values){
				if(ske.position==3){
					skillIcont.mainTexture=Util.GetIconTexture(ske.icon,false);
					skillTxt.text=ske.name;
					break;
				}
			}
		}else if(roli == 0){
			foreach(SummonerSkillOpenInfoData ske in StaticData.Instance.summonerSkillDicitonry.Values){
				// Only the first enumerated summoner skill is used, looked up in skillDictionnary
				// by its id. Indexes 2 and 3 leave both skill widgets unchanged.
				SkillInfoData  skillInfoData = StaticData.Instance.skillDictionnary[ske.id];
				summonskillIcont.spriteName = skillInfoData.icon;
				summonskillTxt.text = skillInfoData.name;
				break;
			}
		}
        #endregion
	}
	
	private void handlerObj(List<Transform> list,int shownum)
	{
		for(int i = 0;i < list.Count; i++)
		{
			list[i].gameObject.SetActive(i==shownum);
		}
	}
	protected override void Terminate ()
	{
		base.Terminate();

	}

	protected override void ButtonClickHandler (GameObject go)
	{
		// Other buttons are ignored. The flag tells OpenBeforeUI whether replay was pressed.
		if(go == okBN.gameObject || go == replayBN.gameObject)
		{
			MainGame.instance.StartCoroutine(BattleMain.Instance.OpenBeforeUI(go == replayBN.gameObject));
			UIManager.Close(this);			
		}
	}
}
