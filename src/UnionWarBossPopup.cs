/*
 * Shows one union-war boss with its name, icon, drop list and state line. Whether the fight sprite
 * shows comes from the boss record in the user's union profile. The war button opens hero
 * selection only while challenges remain, with fightHandler as the callback. Confirming sends the
 * begin request with the hp captured in refresh and closes the popup. refresh must run before any
 * button or press, because info, npcInfo and bosshp are set only there.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

public class UnionWarBossPopup : BaseUnionWarBossPopup, IModal
{
	public static UnionWarBossPopup instance;
	ChallengeInfoData info;
	ChallengeNpcInfoData npcInfo;
	/// <summary>
	/// Hp sent with the challenge request. It is the union's live boss hp when a record exists,
	/// else the npc's base hp.
	/// </summary>
	private float bosshp;
	public ItemToolTip itemToolTip;
	UIEventListener herotipListener;
	protected override void Initialite ()
	{
		base.Initialite ();
		instance = this;
		list.CellRenderName = "UnionWarBossRender";
		countBN.text = Localization.Get("unionwarbossbn");
		descTxt.text = Localization.Get("unionwarbossdesc");
		herotipListener = UIEventListener.Get (imgmask.gameObject);
		herotipListener.onPress = OnPressHandlr;
	}
	
	public void refresh ( ChallengeInfoData infos, ChallengeNpcInfoData npcInfos)
	{
		info = infos;
		npcInfo = npcInfos;
		nameTxt.text = npcInfo.name;
		heroImg.atlas = npcInfo.getIconAtlas ();
		heroImg.spriteName = npcInfo.icon;
		UnionBossData bossData = Profile.Instance.userUnion.getUnionWarBossById(info.id);
		list.setData (info.GetDropItems (), true);
		if(bossData != null)
		{
			bosshp = bossData.hp;
			// The boss is fightable when hp remains and either nobody is fighting or the fighter
			// is this user. For example, hp 500 with another user fighting hides the fight sprite
			// and shows state1.
			if(bossData.hp > 0 && (!bossData.isFighting()
					|| (bossData.isFighting() && bossData.challengeUser == Profile.Instance.user.id)))
			{
				fightSpt.gameObject.SetActive (true);
				stateTxt.text = Localization.Get ("unionwarbossstate2");
			}
			else
			{
				fightSpt.gameObject.SetActive (false);
				stateTxt.text = bossData.hp <= 0 ? Localization.Get("unionwarbossstate3"):Localization.Get ("unionwarbossstate1");
			}
		}
		else
		{
			bosshp = npcInfo.hp;
			fightSpt.gameObject.SetActive (true);
			stateTxt.text = Localization.Get ("unionwarbossstate2");
		}
	}
	
	protected override void ButtonClickHandler (GameObject go)
	{
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if(go == warBN.gameObject)
		{
			// Remaining tries are the limit minus the used count. At zero or below, a tip and a
			// sound replace hero selection.
			if(UnionMemberDataBase.CHALLENGE_LIMIT - Profile.Instance.userExtend.challengeBossTimes > 0)
			{
				
				UIManager.Open<HeroChooseUI>().SetPopUI(UserFormationDataBase.TYPE_UNION_BOSS,fightHandler);
			}
			else
			{
				DelayPlaySound.playSoundNow(18);
				UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("arenacdlimit2"));
			}
		}else if(go == countBN.gameObject)
		{
			UIManager.Open<UnionWarCountPopup>().refresh(info);
		}
	}

	private void fightHandler(GameObject go, List<UserHeroData> herolist, bool confirm)
	{
		if(confirm)
		{
			new RpcUnionchallengebegin (info, bosshp).GetRequest ();
			UIManager.Close(this);
		}
	}

	protected override void Terminate ()
	{
		base.Terminate ();
		instance = null;
	}

	protected void OnPressHandlr( GameObject go, bool v)
	{
		showTooltip (v);
	}
	void showTooltip(bool v)
	{
		NGUITools.SetLayer(npcToolTip.gameObject, LayerMask.NameToLayer("UIForward"));
		UITooltip.MInstance = npcToolTip;
		npcToolTip.refresh(npcInfo);
		// Pressing shows the npc description; releasing passes an empty string, which clears the
		// tooltip.
		UITooltip.Show((v == false) ? string.Empty : npcInfo.getDesc());
	}
	

}
