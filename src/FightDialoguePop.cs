/*
 * Shows a timed dialogue during campaign stage fights. Create decides whether a fighter gets a
 * line and opens the popup with the matching refresh overload. Initialite sends actors_stop and
 * starts the clock, Update closes the popup after five real seconds, and Terminate sends
 * actors_start and destroys npc. Lines appear only while the stage record is missing or its score
 * is not positive.
 */
using UnityEngine;

public class FightDialoguePop : BaseFightDialoguePop,IClosePop,IModal
{
	private float entertime;

	public static void Create(player target)
	{
        if (BattleMain.Instance.modeId != UserFormationDataBase.TYPE_TOLLGATE)
            return;
        if (Profile.Instance.userCampaign == null)
            return;
		UserTollgateData tollGate = Profile.Instance.userCampaign.campaign.Find(delegate(UserTollgateData item) {
			return item.id == BattleMain.Instance.campaignInfo.id;
		});
		if(tollGate == null || tollGate.score <= 0)
		{		
			if(target.group == 1)
			{//敌方
				if(target.Npc!=null&&target.Npc.npcDialogue()!=string.Empty)
				{
					UIManager.Open<FightDialoguePop>().refresh(target.Npc);
				}
			}else if(target.group == 0)
			{//己方
				string desctt = BattleMain.Instance.campaignInfo.roleDialogue();
                // An own-side line needs non-empty text, the fight where mapCount + 1 equals
                // MAX_FIGHTNUM, and a hero whose id matches showDialogueHeroId. If MAX_FIGHTNUM
                // were 3, that would be mapCount 2.
                if (desctt != string.Empty && BattleMain.Instance.mapCount + 1 == BattleMain.MAX_FIGHTNUM && target.hero!=null && target.hero.id == BattleMain.Instance.campaignInfo.showDialogueHeroId)
                {
                    UIManager.Open<FightDialoguePop>().refresh(desctt, target.hero);
                }
			}
		}
	}
		
	private void Update(){
		// realtimeSinceStartup ignores the time scale, so the popup still closes after five
		// seconds even while game time is slowed or paused.
		if(Mathf.Abs(Time.realtimeSinceStartup - entertime) > 5f){
			entertime = Time.realtimeSinceStartup;
			UIManager.Close(this);
		}
	}

	protected override void Initialite ()
	{
		base.Initialite (UIBase.HomeButtonType.NONE);
		UIEventCenter.DispatchEvent("actors_stop",null);
		entertime = Time.realtimeSinceStartup;
	}
	public void refresh( ChallengeNpcInfoData pp){
		if(pp.vioce>0)
		{
			string str = StaticData.Instance.voiceDictionary[pp.vioce].voice;
			DelayPlaySound.playSoundNow(str, true);
		}
		nameTxt.text=  pp.name;
		npcLabel.text = pp.npcDialogue();
		npc.data= pp.image;
		npc.skeAni.state.SetAnimation(0,"stand", true);
		npc.model.gameObject.SetActive(true);
		BoxCollider boxCollider=npc.model.GetComponent<BoxCollider>();
		// Moves the model right by half its collider width plus 0.3, so a width of 2 shifts it by
		// 1.3. It is then turned 180 degrees about Y.
		npc.model.transform.localPosition= npc.model.transform.localPosition+new Vector3(boxCollider.size.x/2f+0.3f,0,0);
		#region 换方向
		npc.model.transform.localRotation=Quaternion.Euler(new Vector3(0,180f,0));
		#endregion
	}
    /*
     * 自己显示对话
     */
    public void refresh(string desctt, UserHeroData pp)
    {
        Function.SetLocalPostionX(npc.transform, -416f);
        nameTxt.text = pp.GetheroInfo().name;
        npcLabel.text = desctt;
        npc.data = pp.GetheroInfo().res;
        npc.skeAni.state.SetAnimation(0, "stand", true);
        npc.model.gameObject.SetActive(true);
        BoxCollider boxCollider = npc.model.GetComponent<BoxCollider>();
        // Mirrors the enemy case: the model shifts left by half the collider width plus 0.3 and
        // keeps its default facing.
        npc.model.transform.localPosition = npc.model.transform.localPosition + new Vector3(-boxCollider.size.x / 2f - 0.3f, 0, 0);
    }
	protected override void Terminate ()
	{
		base.Terminate();
		UIEventCenter.DispatchEvent("actors_start",null);
		if(npc&&!npc.Equals(null))
		{
			GameObject.Destroy(npc);
			npc = null;
		}
	}
}
