/*
 * The main union-war screen shows the union's bosses and the remaining challenge count. Its
 * buttons open the rule, kill and award popups. Opening it sets SpecActive to false on
 * UnionMemberPanel and starts Begin. Begin refreshes from the cached boss data, or first fetches
 * boss info by RPC when nothing is cached or warRpcTime has passed. Closing restores SpecActive
 * and refreshes the member panel.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;

public class UnionWarPopup : BaseUnionWarPopup, IModal
{
	public static UnionWarPopup instance;
	protected override void Initialite ()
	{
		base.Initialite ();
		instance = this;
		itemList.CellRenderName = "UnionWarRender";
		
		ruleBN.text = Localization.Get("arenarule");
		awardBN.text = Localization.Get("unionawardbn");
		killBN.text = Localization.Get ("unionwarkillbn");
		descTxt.text = Localization.Get ("unionwardesc");
		if(UnionMemberPanel.instance)
		{
			UnionMemberPanel.instance.SpecActive = false;
		}
		StartCoroutine (Begin ());
	}

	public IEnumerator Begin ()
		{
				if (Profile.Instance.userUnion.unionBoss == null || TimeUtil.GetNowInt () > Profile.Instance.userUnion.warRpcTime)
				{
						RpcUnionbossinfo rpc = new RpcUnionbossinfo ();
						yield return StartCoroutine (rpc.execute ());
						yield return new WaitForEndOfFrame ();
						// refresh runs only on a non-null reply with ret 0. Otherwise the list is
						// left unfilled.
						if (rpc.getInfoData != null && rpc.getInfoData.ret == 0)
						{
								refresh ();
						}
				}
				else
				{
						refresh ();
				}
		}
	
	protected override void ButtonClickHandler (GameObject go)
	{
		if (go == closeBN.gameObject)
		{
			UIManager.Close(this);
		}
		else if (go == ruleBN.gameObject)
		{
			UIManager.Open<RulePopup>().setText(Localization.Get ("unionwarruletitle"), Localization.Get ("unionwarruledesc"));
		} else if (go == killBN.gameObject)
		{
			UIManager.Open<UnionKillPopup>();
		} else if (go == awardBN.gameObject)
		{
			UIManager.Open<UnionWarAwardPopup>();
		}
	}
	
	public void refresh()
	{
		leftTxt.text = String.Format (Localization.Get ("unionwarleft"), UnionMemberDataBase.CHALLENGE_LIMIT - Profile.Instance.userExtend.challengeBossTimes);
		itemList.setData (Profile.Instance.userUnion.bossList (), true);
		// The boss chosen by showBossId is looked up in the static challenge table, and the list
		// then scrolls to it.
		ChallengeInfoData myInfo = StaticData.Instance.challengeInfoDictionary [Profile.Instance.userUnion.showBossId ()];
		itemList.gotoData (myInfo);
	}
	
	protected override void Terminate ()
	{
		instance = null;
		if(UnionMemberPanel.instance)
		{
			UnionMemberPanel.instance.SpecActive = true;
			UnionMemberPanel.instance.refresh();
		}
		base.Terminate ();
		
	}
	
}
