/*
 * Spawns and animates reward boxes for a battle target in a campaign. Create advances BattleMain's
 * box counter, shows that counter's gold award, then builds one box per campaign entry matching
 * the target's Npc, and each box arcs into place on the fight UI. A click reveals the item icon
 * and, after a delay, reports the box id to BattleMain unless flyHandler has already sent the box
 * to the UI's box counter. Destory stops tweens and releases the instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FightAwardBox : UITemplate
{
	public const string ASSET_PRE = "UI/fightbox";
	
	Vector3 mEndPos;
	UISprite boxSpt;
	UIItemIcon itemIcon;
	bool flystate;
	
	public int boxId;
	bool		destroy;
	
	public ItemData awardinfo;
	
	bool isclicking;
	
	
	public Transform mTransfrom;
	
	
	public static void Create(player target, GameObject cmr)
	{
		if(BattleMain.Instance == null)
			return;
		
		if(fightUI.instance == null)
		{
			return;
		}
		
		if(BattleMain.Instance.campaignInfo != null)
		{
			
			// The counter moves before the Npc and list checks, so a call uses up one id even when
			// it makes no box.
			BattleMain.Instance.boxStartId ++;
			
			
			int goldnum = BattleMain.Instance.campaignInfo.getFightGoldAward(BattleMain.Instance.boxStartId);
			if( goldnum > 0)
			{
				fightUI.instance.goldTxt.setValue(goldnum,true,0.5f);
			}
			
			
			if(target.Npc == null)
				return;
			
			if(BattleMain.Instance.campaignInfo.FightboxList == null)
				return;
			
			List<CampaignItemData> BoxList = BattleMain.Instance.campaignInfo.FightboxList.FindAll(item => item.npc == target.Npc.id);
			for(int i = 0; i < BoxList.Count; i++)
			{
				ItemData itemd = BoxList[i].awardItem();
				// This is break, not continue: the first empty award ends the loop and skips every
				// later entry for this Npc.
				if(itemd.itemNum <= 0 || itemd.itemType <= 0)
					break;
				
				FightAwardBox awardBox = Util.CreateInstance<FightAwardBox>(ASSET_PRE);
				
				awardBox.gameObject.SetActive(true);
				awardBox.StartAnim(target.originalPos,itemd,i);
				// Ids are counter * 10 + index; for example, counter 3 and index 1 give 31. They
				// stay distinct only while a target yields fewer than ten boxes.
				awardBox.boxId = BattleMain.Instance.boxStartId * 10 + i;
			
				BattleMain.Instance.boxList.Add(awardBox);
			}
			
		}
		
	}
	
	void Awake()
	{
		mTransfrom = gameObject.transform;
		boxSpt = ObjectUtil.Find<UISprite>("boxsprite",mTransfrom).GetComponent<UISprite>();
		itemIcon = ObjectUtil.Find<UIItemIcon>("itemIcon",mTransfrom).GetComponent<UIItemIcon>();
		
		// Zero scale keeps the box invisible until StartAnim sets scale 1.
		mTransfrom.localScale = Vector3.one * 0;
		
		GetComponent<UIEventListener>().onClick = Onclick;
	}
	
	public void Onclick(GameObject go)
	{
		// isclicking ignores further clicks until showItembox clears it 0.4 s later.
		if(!isclicking)
		{
			isclicking = true;
			itemIcon.gameObject.SetActive(true);
			boxSpt.gameObject.SetActive(false);
			
			iTween.MoveTo(gameObject,iTween.Hash("position",mTransfrom.position + Vector3.up * 0.3f,"time",0.3f,"islocal",false,"easeType","easeOutQuart"));
			
			StartCoroutine(showItembox());
		}
		
	}
	
	IEnumerator showItembox()
	{
		yield return new WaitForSeconds(0.4f);
		
		isclicking = false;
		
		// A box already flown to the UI by flyHandler is not reported to BattleMain.
		if(!flystate)
		{
		  BattleMain.Instance.awardBoxHandler(boxId);	
		}
	}
	
	
	bool clearNow()
	{
		// Returns true when BattleMain or the fight UI is gone, or when BattleMain is clearing. In
		// that case the box skips its animation, and it is destroyed only if Destory had already
		// set the flag.
		if(BattleMain.Instance == null 
			|| (BattleMain.Instance != null && BattleMain.Instance.clearFlag)
			|| fightUI.instance == null)
		{
			if(destroy)
				Destory();
			
			return true;
		}
		return false;
	}
	
	
	public void StartAnim(Vector3 pos, ItemData awa, int index)
	{
		if(clearNow())
			return;
		
		itemIcon.SetIcon(awa);
		itemIcon.gameObject.SetActive(false);
		
		mTransfrom.parent = fightUI.instance.transform;
		mTransfrom.localScale = Vector3.one * 1;
		mTransfrom.localRotation = Quaternion.identity;
		
		// The landing point keeps the target's UI x, with y -0.2 and z 0. The box starts 0.3
		// higher, at y 0.1, and lands at y -0.4, shifted 0.2 right per index, so index 2 lands 0.4
		// to the right.
		mEndPos = BattleMain.GetUIPosition(pos);
		mEndPos.y  = -0.2f;
		mEndPos.z = 0f;
		
		Vector3 startp = mEndPos;
		startp.y += 0.3f;
		
		mEndPos.x += index * 0.2f;
		mEndPos.y -= 0.2f;
		
		mTransfrom.position = startp;
		
		Vector3[] paths = new Vector3[3];
		paths[0] = mTransfrom.position;
		paths[2] = mEndPos;
		// The middle path point sits 0.1 left of the landing point and 0.05 below the start, which
		// gives a short arc.
		paths[1] = new Vector3(mEndPos.x - 0.1f,startp.y - 0.05f,mEndPos.z);
		iTween.ScaleFrom(gameObject,iTween.Hash("scale",Vector3.one*0.1f,"time",0.3f,"easeType",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(gameObject, iTween.Hash("path", paths, 
				"movetopath", true, "time", 0.4f, "easetype", iTween.EaseType.linear));
		
	}
	
	public void flyHandler()
	{
		flystate = true;
		
		// The counter rises at once, but the label only shows it when the fly icon animation calls
		// playAnimDel.
		BattleMain.Instance.boxnum ++;
		
		if(fightUI.instance)
			CoroutineUtil.Instance.StartCoroutine(FlyUtils.PlayFlyIcon(gameObject, fightUI.instance.boxSpt.gameObject, 20, Vector3.one * 0.5f, 0.6f, playAnimDel));

		gameObject.SetActive(false);
	}
	
	private void playAnimDel(object type) 
	{
		if(fightUI.instance)
			fightUI.instance.boxTxt.text = BattleMain.Instance.boxnum.ToString();
	}
	
	public void Destory()
	{
		destroy = true;
		
		if(gameObject  && gameObject != null)
		{
			iTween.Stop(gameObject);
			Util.DestroyInstance(this);
		}
	}
	
}
